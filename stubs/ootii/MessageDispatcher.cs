/*
 * Stand-in for ootii's message dispatcher: listeners register for a message type, and a message
 * sent with no delay reaches them at once; one sent with a delay reaches them when the frame
 * loop's clock has run that long.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.ootii.Messages
{
    public interface IMessage
    {
        string Type { get; }
        object Sender { get; }
    }

    public delegate void MessageHandler(IMessage rMessage);

    public partial class Message : IMessage
    {
        public string Type { get; set; }
        public object Sender { get; set; }
    }

    public static partial class MessageDispatcher
    {
        private static readonly Dictionary<string, List<MessageHandler>> _handlers = new Dictionary<string, List<MessageHandler>>();
        private static readonly List<(float due, Message message)> _delayed = new List<(float, Message)>();

        static MessageDispatcher()
        {
            FrameLoop.Updated += () =>
            {
                foreach (var d in _delayed.ToArray())
                {
                    if (d.due > Time.time) continue;
                    _delayed.Remove(d);
                    Dispatch(d.message);
                }
            };
            FrameLoop.ResetHandlers += () =>
            {
                _handlers.Clear();
                _delayed.Clear();
            };
        }

        public static void AddListenerImmediate(string rMessageType, MessageHandler rHandler)
        {
            if (!_handlers.TryGetValue(rMessageType, out var list)) _handlers[rMessageType] = list = new List<MessageHandler>();
            list.Add(rHandler);
        }

        public static void AddListener(string rMessageType, MessageHandler rHandler) => AddListenerImmediate(rMessageType, rHandler);

        public static void RemoveListenerImmediate(string rMessageType, MessageHandler rHandler)
        {
            if (_handlers.TryGetValue(rMessageType, out var list)) list.Remove(rHandler);
        }

        public static void RemoveListener(string rMessageType, MessageHandler rHandler) => RemoveListenerImmediate(rMessageType, rHandler);

        public static void SendMessage(string rType, float rDelay = 0f) => SendMessage(null, rType, null, rDelay);

        public static void SendMessage(object rSender, string rType, object rData, float rDelay)
        {
            // rData is dropped here: the message holds only type and sender, while ootii's
            // messages also carry the data for handlers to read.
            var message = new Message { Type = rType, Sender = rSender };
            if (rDelay <= 0f) Dispatch(message);
            else _delayed.Add((Time.time + rDelay, message));
        }

        private static void Dispatch(IMessage message)
        {
            if (!_handlers.TryGetValue(message.Type, out var list)) return;
            foreach (MessageHandler handler in list.ToArray()) handler(message);
        }
    }
}
