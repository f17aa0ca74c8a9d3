using UnityEngine;

/// <summary>
/// Placeholder component; bed1 does nothing yet.
/// </summary>
public class bed : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void bed1()
    {

    }
}
