// Small working replacement of the Messenger that the game's scripts broadcast through: handlers added
// with AddListener(name, handler) are called by Broadcast(name); with none, nothing happens. Cleanup
// forgets every handler, as a new scene is loaded.
using System;
using System.Collections.Generic;

public static class Messenger {
    private static readonly Dictionary<string, Action> listeners = new Dictionary<string, Action>();

    public static void AddListener(string eventType, Action handler) {
        Action handlers;
        listeners[eventType] = listeners.TryGetValue(eventType, out handlers) ? handlers + handler : handler;
    }
    public static void Broadcast(string eventType) {
        Action handlers;
        if (listeners.TryGetValue(eventType, out handlers)) {
            handlers();
        }
    }
    public static void Cleanup() { listeners.Clear(); }
}
