// Stand-in for Prism.Events (Prism.Core), which no registry here serves: an in-process event
// aggregator with the members the Dock calls, and no more.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEvent GetEvent<TEvent>() where TEvent : EventBase, new();
    }

    /// <summary>
    /// Holds one event object per event type, made on first request.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();

        public TEvent GetEvent<TEvent>() where TEvent : EventBase, new()
        {
            lock (_events)
            {
                if (!_events.TryGetValue(typeof(TEvent), out var existing))
                {
                    existing = new TEvent();
                    _events[typeof(TEvent)] = existing;
                }

                return (TEvent)existing;
            }
        }
    }

    public abstract class EventBase
    {
        private readonly List<Delegate> _subscribers = new List<Delegate>();

        protected void Add(Delegate subscriber)
        {
            lock (_subscribers) _subscribers.Add(subscriber);
        }

        protected IEnumerable<T> Subscribers<T>() where T : Delegate
        {
            lock (_subscribers) return _subscribers.ConvertAll(d => (T)d);
        }
    }

    public class PubSubEvent : EventBase
    {
        /// <summary>
        /// Subscribe in this stub returns nothing and keeps a strong reference to each delegate.
        /// Prism's Subscribe returns a SubscriptionToken for unsubscribing and, by default, holds
        /// subscribers weakly.
        /// </summary>
        public void Subscribe(Action action) => Add(action);

        public void Publish()
        {
            foreach (var action in Subscribers<Action>()) action();
        }
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        public void Subscribe(Action<TPayload> action) => Add(action);

        public void Publish(TPayload payload)
        {
            foreach (var action in Subscribers<Action<TPayload>>()) action(payload);
        }
    }
}
