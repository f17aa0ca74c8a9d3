using UnityEngine;

/// <summary>
/// Routes a dial frame tap to the st2_n counter named by the object's name.
/// </summary>
public class st2_2 : MonoBehaviour {
	public st2_n st2_n ;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick () {
		if(transform.name == "o_waku"){
			st2_n.o_hyouji();
		}
		else if(transform.name == "r_waku"){
			st2_n.r_hyouji();
		}
		else if(transform.name == "st4_waku_1"){
			st2_n.o1_hyouji();
		}
		else if(transform.name == "st4_waku_2"){
			st2_n.o2_hyouji();
		}
		else if(transform.name == "st4_waku_3"){
			st2_n.o3_hyouji();
		}
	}
}
