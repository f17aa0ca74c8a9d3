/*
 * At start, marks the rocket as opened in item_m and tints the first item_m.st9_memori of the
 * eight memori sprites orange. The remaining sprites are left untouched. st9_tana requires
 * st9_roket_op, so a shelf answer fails until this component has started.
 */
using UnityEngine;

public class st9_roket : MonoBehaviour
{
	public GameObject memori1;        //模様を表示する場所
	public GameObject memori2;
	public GameObject memori3;
	public GameObject memori4;
	public GameObject memori5;
	public GameObject memori6;
	public GameObject memori7;
	public GameObject memori8;

	private int ran;        //乱数

	public item_m item_m;        //値を保存しておく場所

	void Start()
	{
		// Raised whatever st9_memori holds; a value outside 1 to 8 changes no sprite.
		item_m.st9_roket_op = true;

		// Example: st9_memori 3 calls m3, which tints memori1, memori2 and memori3.
		if (item_m.st9_memori == 1) {
			m1();
		} else if (item_m.st9_memori == 2) {
			m2();
		} else if (item_m.st9_memori == 3) {
			m3();
		} else if (item_m.st9_memori == 4) {
			m4();
		} else if (item_m.st9_memori == 5) {
			m5();
		} else if (item_m.st9_memori == 6) {
			m6();
		} else if (item_m.st9_memori == 7) {
			m7();
		} else if (item_m.st9_memori == 8) {
			m8();
		}
	}

	/// <summary>
	/// Each of these methods tints memori1 up to its own count with the same colour, red 1, green
	/// 0.7, blue 0. Nothing in this class sets a sprite back.
	/// </summary>
	void m1()        //星の色を変える
	{
		memori1.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
	}

	void m2()
	{
		memori1.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori2.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
	}

	void m3()
	{
		memori1.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori2.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori3.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
	}

	void m4()
	{
		memori1.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori2.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori3.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori4.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
	}

	void m5()
	{
		memori1.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori2.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori3.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori4.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori5.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
	}

	void m6()
	{
		memori1.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori2.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori3.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori4.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori5.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori6.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
	}

	void m7()
	{
		memori1.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori2.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori3.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori4.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori5.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori6.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori7.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
	}

	void m8()
	{
		memori1.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori2.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori3.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori4.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori5.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori6.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori7.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
		memori8.GetComponent<UISprite>().color = new Color(1, 0.7f, 0);
	}

	// Update is called once per frame
	void Update()
	{
	}
}
