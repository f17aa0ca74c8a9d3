/*
 * One of sixteen shelf buttons. Clicking it while unselected clears all buttons through
 * st9_tana.col_reset, colours this one orange and writes its cell number to item_m.st9_tana_anser.
 * Clicking it again clears the colours and sets the answer to 0.
 */
using UnityEngine;

public class st9_tana_c : MonoBehaviour
{
	public st9_tana st9_tana;

	public item_m item_m;        //値を保存しておく場所

	private bool ones;        //一回だけ再生するための処理

	public GameObject oshi_se;

	private GameObject sound_i;        //再生音を変える

	void Start()
	{
		GetComponent<UISprite>().color = new Color(0.2f, 0.2f, 0.2f);        //初期化
	}

	void Update()
	{
	}

	void OnClick()
	{
		sound_i = (GameObject)Instantiate(oshi_se);        //再生音を変える

		// The ones flag is per button and col_reset clears it, so only the selected slot deselects.
		if (!ones) {        //押された時の処理
			// col_reset runs before ones is set, since its col_d call would otherwise clear this
			// button's own flag.
			st9_tana.col_reset();        //一回全部のカラーをリセットさせる
			ones = true;
			col_sentaku();        //押したオブジェクトをオレンジ色に
			kensaku();
		} else {
			ones = false;
			// This call also runs this button's col_d, so every button ends grey and unselected.
			st9_tana.col_reset();        //一回全部のカラーをリセットさせる
			item_m.st9_tana_anser = 0;
		}
	}

	public void col_d()        //元の色に戻す
	{
		GetComponent<UISprite>().color = new Color(0.2f, 0.2f, 0.2f);
		ones = false;
	}

	void col_sentaku()        //色を変える
	{
		GetComponent<UISprite>().color = new Color(1, 0.5f, 0);
	}

	void kensaku()        //どのオブジェクトが押されているか
	{
		// Cells count row by row: a1 to a4 are 1 to 4, b1 is 5 and d4 is 16. An unlisted name
		// leaves the previous value in place.
		if (transform.name == "a1") {
			item_m.st9_tana_anser = 1;
		} else if (transform.name == "a2") {
			item_m.st9_tana_anser = 2;
		} else if (transform.name == "a3") {
			item_m.st9_tana_anser = 3;
		} else if (transform.name == "a4") {
			item_m.st9_tana_anser = 4;
		} else if (transform.name == "b1") {
			item_m.st9_tana_anser = 5;
		} else if (transform.name == "b2") {
			item_m.st9_tana_anser = 6;
		} else if (transform.name == "b3") {
			item_m.st9_tana_anser = 7;
		} else if (transform.name == "b4") {
			item_m.st9_tana_anser = 8;
		} else if (transform.name == "c1") {
			item_m.st9_tana_anser = 9;
		} else if (transform.name == "c2") {
			item_m.st9_tana_anser = 10;
		} else if (transform.name == "c3") {
			item_m.st9_tana_anser = 11;
		} else if (transform.name == "c4") {
			item_m.st9_tana_anser = 12;
		} else if (transform.name == "d1") {
			item_m.st9_tana_anser = 13;
		} else if (transform.name == "d2") {
			item_m.st9_tana_anser = 14;
		} else if (transform.name == "d3") {
			item_m.st9_tana_anser = 15;
		} else if (transform.name == "d4") {
			item_m.st9_tana_anser = 16;
		}
	}
}
