/*
 * At start, picks one of three fixed layouts for the eight labels at random. It then stores in
 * item_m.st9_hon_anser the cell number that matches item_m.st9_memori. Each label reads
 * index.cell, and the stored answer equals that cell's number in st9_tana_c's numbering, where A1
 * to A4 are 1 to 4, B1 is 5 and D4 is 16.
 */
using UnityEngine;

public class st9_hon_moji : MonoBehaviour
{
	public UILabel h1;        //模様を表示する場所
	public UILabel h2;
	public UILabel h3;
	public UILabel h4;
	public UILabel h5;
	public UILabel h6;
	public UILabel h7;
	public UILabel h8;
	private int ran;        //乱数

	public item_m item_m;        //値を保存しておく場所

	void Start()
	{
		// Integer Random.Range excludes the upper bound, so ran is 0 to 299 and each band of 100
		// is equally likely.
		ran = Random.Range(0, 300);        //乱数

		if (ran >= 0 && ran < 100) {
			h1.text = "1.A3";
			h2.text = "2.C2";
			h3.text = "3.D3";
			h4.text = "4.B1";
			h5.text = "5.C1";
			h6.text = "6.A1";
			h7.text = "7.B3";
			h8.text = "8.D4";

			// Worked case: with st9_memori 3 the third label reads 3.D3, and D3 is cell 15. A
			// st9_memori outside 1 to 8 leaves st9_hon_anser unchanged.
			if (item_m.st9_memori == 1) {        //正解の値を保存
				item_m.st9_hon_anser = 3;
			} else if (item_m.st9_memori == 2) {
				item_m.st9_hon_anser = 10;
			} else if (item_m.st9_memori == 3) {
				item_m.st9_hon_anser = 15;
			} else if (item_m.st9_memori == 4) {
				item_m.st9_hon_anser = 5;
			} else if (item_m.st9_memori == 5) {
				item_m.st9_hon_anser = 9;
			} else if (item_m.st9_memori == 6) {
				item_m.st9_hon_anser = 1;
			} else if (item_m.st9_memori == 7) {
				item_m.st9_hon_anser = 7;
			} else if (item_m.st9_memori == 8) {
				item_m.st9_hon_anser = 16;
			}
		} else if (ran >= 100 && ran < 200) {
			h1.text = "1.C4";
			h2.text = "2.A2";
			h3.text = "3.B1";
			h4.text = "4.D1";
			h5.text = "5.B4";
			h6.text = "6.A3";
			h7.text = "7.C2";
			h8.text = "8.D2";

			if (item_m.st9_memori == 1) {        //正解の値を保存
				item_m.st9_hon_anser = 12;
			} else if (item_m.st9_memori == 2) {
				item_m.st9_hon_anser = 2;
			} else if (item_m.st9_memori == 3) {
				item_m.st9_hon_anser = 5;
			} else if (item_m.st9_memori == 4) {
				item_m.st9_hon_anser = 13;
			} else if (item_m.st9_memori == 5) {
				item_m.st9_hon_anser = 8;
			} else if (item_m.st9_memori == 6) {
				item_m.st9_hon_anser = 3;
			} else if (item_m.st9_memori == 7) {
				item_m.st9_hon_anser = 10;
			} else if (item_m.st9_memori == 8) {
				item_m.st9_hon_anser = 14;
			}
		} else if (ran >= 200 && ran < 300) {
			h1.text = "1.B1";
			h2.text = "2.D2";
			h3.text = "3.C3";
			h4.text = "4.A4";
			h5.text = "5.C4";
			h6.text = "6.A3";
			h7.text = "7.B2";
			h8.text = "8.D4";

			if (item_m.st9_memori == 1) {        //正解の値を保存
				item_m.st9_hon_anser = 5;
			} else if (item_m.st9_memori == 2) {
				item_m.st9_hon_anser = 14;
			} else if (item_m.st9_memori == 3) {
				item_m.st9_hon_anser = 11;
			} else if (item_m.st9_memori == 4) {
				item_m.st9_hon_anser = 4;
			} else if (item_m.st9_memori == 5) {
				item_m.st9_hon_anser = 12;
			} else if (item_m.st9_memori == 6) {
				item_m.st9_hon_anser = 3;
			} else if (item_m.st9_memori == 7) {
				item_m.st9_hon_anser = 6;
			} else if (item_m.st9_memori == 8) {
				item_m.st9_hon_anser = 16;
			}
		}

	}

	// Update is called once per frame
	void Update()
	{
	}
}
