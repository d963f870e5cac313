using TelleFen;
using UnityEngine;
using Priravex.BSM;

/// <summary>
/// Loads the data manager when the scene starts.
/// </summary>
public class TestDB : MonoBehaviour
{
    public TextAsset json;
    
    
        
    // Start is called before the first frame update
    void Start()
    {
        DataManager.instance.Init(true);
    }
}
