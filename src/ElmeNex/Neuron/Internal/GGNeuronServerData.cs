/*
 * Holds server-side player values, parsed from the record's serverJson.
 */
using UnityEngine;

namespace ElmeNex.Neuron.Internal
{
    public class GGNeuronServerData
    {
        public int numPayments = 0;
    }

}
