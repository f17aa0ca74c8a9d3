using UnityEngine;

public class CloseEffect : MonoBehaviour
{
    protected Animator anim;

    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    // エフェクト終了処理
    public void end_effz()
    {
        anim.SetBool("toji", true);

        // Invoke looks methods up by name, so renaming toji2 or toji3 silently breaks these calls.
        Invoke("toji2", 0.2f);
        Invoke("toji3", 2.0f);
    }
    void toji2()
    {
        anim.SetBool("toji", false);
    }
    void toji3()
    {
        gameObject.SetActive(false);
    }
}
