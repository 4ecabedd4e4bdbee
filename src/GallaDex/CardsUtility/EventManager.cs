using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace GallaDex.CardsUtility
{
    /// <summary>
    /// Hub of the named table events. Senders call triggerEvent with a payload of the form
    /// "key=value#key=value" when an EventManager is in the scene (instance is set); listeners,
    /// such as EventReceiver, subscribe by event name. The listeners are kept statically, so a
    /// listener that subscribes in its OnEnable before this object's Awake has run is not lost.
    /// </summary>
    public class EventManager : MonoBehaviour
    {
        public static EventManager instance;

        static Dictionary<string, UnityAction<string>> eventDictionary = new Dictionary<string, UnityAction<string>>();

        void Awake()
        {
            instance = this;
        }

        public static void startListening(string eventName, UnityAction<string> listener)
        {
            UnityAction<string> thisEvent;
            if (eventDictionary.TryGetValue(eventName, out thisEvent))
            {
                eventDictionary[eventName] = thisEvent + listener;
            }
            else
            {
                eventDictionary.Add(eventName, listener);
            }
        }

        public static void stopListening(string eventName, UnityAction<string> listener)
        {
            UnityAction<string> thisEvent;
            if (eventDictionary.TryGetValue(eventName, out thisEvent))
            {
                thisEvent -= listener;
                if (thisEvent == null)
                {
                    eventDictionary.Remove(eventName);
                }
                else
                {
                    eventDictionary[eventName] = thisEvent;
                }
            }
        }

        /// <summary>
        /// Calls every listener of eventName with data, in the order they subscribed. An event
        /// nobody listens to is dropped.
        /// </summary>
        public static void triggerEvent(string eventName, string data)
        {
            UnityAction<string> thisEvent;
            if (eventDictionary.TryGetValue(eventName, out thisEvent))
            {
                thisEvent.Invoke(data);
            }
        }
    }
}
