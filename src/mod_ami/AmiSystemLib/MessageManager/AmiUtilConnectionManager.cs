using System;
using AmiSystemLib.Model;
using Mqtt;

namespace AmiSystemLib.MessageManager
{
    /// <summary>
    /// The connection to the MQTT broker that the DCUs publish to: every message of every topic
    /// is handed on as a MessageBase, on the client's reader thread.
    /// </summary>
    public class AmiUtilConnectionManager
    {
        public delegate void GetMessageData(MessageBase message);

        public event GetMessageData GetMessageDataEvent;

        private MqttClient client;

        public void Connect(string host, int port)
        {
            Disconnect();
            var newClient = new MqttClient();
            newClient.MessageReceived += (topic, payload) =>
                GetMessageDataEvent?.Invoke(new MessageBase
                {
                    PreTopic = topic,
                    Data = payload,
                    StartTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")
                });
            newClient.Connect(host, port);
            newClient.Subscribe("#");
            client = newClient;
        }

        public void Disconnect()
        {
            client?.Disconnect();
            client = null;
        }
    }
}
