namespace ElmeNex.Neuron
{
    /// <summary>
    /// Backend environments; none is used with a custom server.
    /// </summary>
    public enum GGNeuronEnvironment
    {
        dev, //Desarrollo
        pre, //Stagging
        pro, //Producción
        none //Ninguno. Cuando se esté usando un server custom
    }
}
