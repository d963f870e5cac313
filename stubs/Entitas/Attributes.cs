// Entitas replacement: the code generator's attributes, kept so that the components carry them.
using System;

namespace Entitas.CodeGeneration.Attributes {

    public enum EventTarget { Any, Self }
    public enum EventType { Added, Removed }

    public class ContextAttribute : Attribute {
        public readonly string contextName;
        public ContextAttribute(string contextName) { this.contextName = contextName; }
    }

    public class UniqueAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public class EventAttribute : Attribute {
        public readonly EventTarget eventTarget;
        public readonly EventType eventType;
        public readonly int priority;

        public EventAttribute(EventTarget eventTarget, EventType eventType = EventType.Added, int priority = 0) {
            this.eventTarget = eventTarget;
            this.eventType = eventType;
            this.priority = priority;
        }
    }

    public class DontGenerateAttribute : Attribute {
        public readonly bool generateIndex;
        public DontGenerateAttribute(bool value = true) { generateIndex = value; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class PostConstructorAttribute : Attribute { }

    public class FlagPrefixAttribute : Attribute {
        public readonly string prefix;
        public FlagPrefixAttribute(string prefix) { this.prefix = prefix; }
    }
}
