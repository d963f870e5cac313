/*
 * Subclass of Entitas Systems whose constructors just run the base constructor.
 */
using Entitas.CodeGeneration.Attributes;

public class Feature : Entitas.Systems {
    public Feature(string name) { }
    public Feature() { }
}
