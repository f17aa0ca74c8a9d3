/*
 * Fills this UILabel at start with a number taken from st_maneger's gov_atai values. This object's
 * name selects which value, sometimes shifted by one.
 */
using UnityEngine;

public class ending_nedan : MonoBehaviour {
	st_maneger st_maneger;
	UILabel label;
	int nedan_ij;
	int nedan_ik;

	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		label = GetComponent<UILabel>();
		if (transform.name == "end_nedan1") {
			label.text = st_maneger.gov_atai3.ToString();
		}else if(transform.name == "end_nedan2_1"){
			label.text = st_maneger.gov_atai2.ToString();
		}else if(transform.name == "end_nedan2_2"){
			// Derived values are not stored back. For example, gov_atai3 of 5 shows 4 here.
			nedan_ik = st_maneger.gov_atai3 - 1;
			label.text = nedan_ik.ToString();
		}else if(transform.name == "end_nedan3_1"){
			nedan_ij = st_maneger.gov_atai1 + 1;
			label.text = nedan_ij.ToString();
		}else if(transform.name == "end_nedan3_2"){
			nedan_ik = st_maneger.gov_atai2 - 1;
			label.text = nedan_ik.ToString();
		}else if(transform.name == "end_nedan4_1"){
			// end_nedan4_1 always shows 0.
			nedan_ij = 0;
			label.text = nedan_ij.ToString();
		}else if(transform.name == "end_nedan4_2"){
			label.text = st_maneger.gov_atai1.ToString();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
