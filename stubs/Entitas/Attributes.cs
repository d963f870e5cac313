// Entitas replacement: the code generator's attributes, so that the components carry them (nothing reads their arguments).
using System;

namespace Entitas.CodeGeneration.Attributes {

    public enum EventTarget { Any, Self }
    public enum EventType { Added, Removed }

    public class ContextAttribute : Attribute {
        public ContextAttribute(string contextName) { }
    }

    public class UniqueAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public class EventAttribute : Attribute {
        public EventAttribute(EventTarget eventTarget, EventType eventType = EventType.Added, int priority = 0) { }
    }

    public class DontGenerateAttribute : Attribute {
        public DontGenerateAttribute(bool value = true) { }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class PostConstructorAttribute : Attribute { }

    public class FlagPrefixAttribute : Attribute {
        public FlagPrefixAttribute(string prefix) { }
    }
}
