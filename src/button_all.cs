using UnityEngine;

/// <summary>
/// Holds five item_b references; meirei is still empty and uses none of them.
/// </summary>
public class button_all : MonoBehaviour
{
    public item_b bt1;
    public item_b bt2;
    public item_b bt3;
    public item_b bt4;
    public item_b bt5;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void meirei()
    {
        
    }
}
