using UnityEngine;

public class TypeAndLaps : MonoBehaviour
{
    public int laps;

    public string typeMap;

    public string typeRace;

    /// <summary>
    /// Survives scene loads so the laps and type strings chosen earlier stay readable in the race.
    /// </summary>
    private void Awake()
    {
        DontDestroyOnLoad(this);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
