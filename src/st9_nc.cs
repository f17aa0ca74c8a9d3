/*
 * One colour button. A click plays a sound, clears every button through st9_n.b_kaijyo, then turns
 * this button red and sets its flag, so only the last-clicked colour stays selected.
 */
using UnityEngine;

public class st9_nc : MonoBehaviour
{
	public st9_n st9_n;

	public GameObject oshi_se;        //再生音を変える

	private GameObject sound_i;        //再生音を変える

	void Start()
	{
	}

	void OnClick()
	{
		sound_i = (GameObject)Instantiate(oshi_se);        //再生音を変える
		st9_n.b_kaijyo();
		siyou();                //今回使うオブジェクトをtrueにする
	}

	public void siyou()            //問題で使う色のボタンのbool trueに
	{
		// The flag is chosen by GameObject name; a name other than these four leaves all flags
		// false and the sprite white.
		if (transform.name == "jiji_b") {
			st9_n.jiji_b = true;
			GetComponent<UISprite>().color = Color.red;

		} else if (transform.name == "jiji_r") {
			st9_n.jiji_r = true;
			GetComponent<UISprite>().color = Color.red;

		} else if (transform.name == "jiji_g") {
			st9_n.jiji_g = true;
			GetComponent<UISprite>().color = Color.red;
		} else if (transform.name == "jiji_y") {
			st9_n.jiji_y = true;
			GetComponent<UISprite>().color = Color.red;
		}
	}

	public void kaijyo()            //全ての色を元に戻す
	{
		GetComponent<UISprite>().color = Color.white;

		st9_n.jiji_r = false;
		st9_n.jiji_b = false;
		st9_n.jiji_g = false;
		st9_n.jiji_y = false;
	}

	// Update is called once per frame
	void Update()
	{
	}
}
