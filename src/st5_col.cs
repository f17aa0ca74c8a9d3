/*
 * Handles clicks on the part slots a1, a2 and a3 of a coloring puzzle. When a slot's matching item
 * (item2, item3 or item4) equals 2, the slot toggles between its color from
 * item_m.parts1_c..parts3_c and white. When item5 equals 2, a fourth part can be placed on a slot
 * that already has a color. The part is shown by activating st5_p, its slot is stored in
 * st5_n.anser_p4_pos, and clicking that slot again removes it. irotuke plays the sound, tints the
 * object and writes the code into st5_n.
 */
using UnityEngine;

public class st5_col : MonoBehaviour {
	public item_m item_m;
	public st5_n st5_n;
	public GameObject st5_p;
	bool pt1;
	bool pt2;
	bool pt3;
	
	public GameObject page_se;
	GameObject soune_i;

	void OnClick() {
		// The first three branches are checked first, so with item2 equal to 2 a click on a1
		// always toggles its color and never reaches the item5 branches below.
		if(transform.name=="a1" && item_m.item2==2) {
			if(pt1==false){
				pt1=true;
				irotuke(1,item_m.parts1_c,gameObject);
			}else{
				pt1=false;
				irotuke(1,8,gameObject);
			}
		}else if(transform.name=="a2" && item_m.item3==2) {
			if(pt2==false){
				pt2=true;
				irotuke(2,item_m.parts2_c,gameObject);
			}else{
				pt2=false;
				irotuke(2,8,gameObject);
			}
		}else if(transform.name=="a3" && item_m.item4==2) {
			if(pt3==false){
				pt3=true;
				irotuke(3,item_m.parts3_c,gameObject);
			}else{
				pt3=false;
				irotuke(3,8,gameObject);
			}
		//四番目のパーツ
		}else if(transform.name=="a1" && item_m.item5==2 && st5_n.anser_p4_pos==0){
			// A slot whose code is 0, meaning white or empty, cannot hold the fourth part, so the
			// click does nothing.
			if(st5_n.anser_p1==0){
			}else{
				st5_p.SetActive(true);
				irotuke(4,item_m.parts4_c,st5_p);
				// While anser_p4_pos is nonzero, the placement branches are blocked for all slots
				// until this slot is clicked again.
				st5_n.anser_p4_pos=1;
			}
		}else if(transform.name=="a2" && item_m.item5==2 &&st5_n.anser_p4_pos==0){
			if(st5_n.anser_p2==0){
			}else{
				st5_p.SetActive(true);
				irotuke(4,item_m.parts4_c,st5_p);
				st5_n.anser_p4_pos=2;
			}
		}else if(transform.name=="a3" && item_m.item5==2 &&st5_n.anser_p4_pos==0){
			if(st5_n.anser_p3==0){
			}else{
				st5_p.SetActive(true);
				irotuke(4,item_m.parts4_c,st5_p);
				st5_n.anser_p4_pos=3;
			}
		}else if(transform.name=="a1" && item_m.item5==2 && st5_n.anser_p4_pos==1) {
			st5_n.anser_p4_pos=0;
				st5_p.SetActive(false);
		}else if(transform.name=="a2" && item_m.item5==2 && st5_n.anser_p4_pos==2) {
			st5_n.anser_p4_pos=0;
				st5_p.SetActive(false);
		}else if(transform.name=="a3" && item_m.item5==2 && st5_n.anser_p4_pos==3) {
			st5_n.anser_p4_pos=0;
				st5_p.SetActive(false);
		}
		
	}
	/// <summary>
	/// Maps color index col to a tint and a code for part number parts (1 to 4). Gray 0 gives code
	/// 8, white 8 gives code 0, and 1 to 7 keep their number. For example, col 3 on part 2 tints
	/// yellow and sets anser_p2 to 3. A col outside 0 to 8 plays the sound but changes nothing.
	/// </summary>
	void irotuke(int parts,int col,GameObject obj){
				soune_i = Instantiate (page_se) as GameObject;
			if(col==0){
				item_m.s_gray(obj);
				if(parts==1){
					st5_n.anser_p1=8;
				}else if(parts==2){
					st5_n.anser_p2=8;
				}else if(parts==3){
					st5_n.anser_p3=8;
				}else if(parts==4){
					st5_n.anser_p4=8;
				}
			}else if(col==1){
				item_m.s_red(obj);
				if(parts==1){
					st5_n.anser_p1=1;
				}else if(parts==2){
					st5_n.anser_p2=1;
				}else if(parts==3){
					st5_n.anser_p3=1;
				}else if(parts==4){
					st5_n.anser_p4=1;
				}
			}else if(col==2){
				item_m.s_bulue(obj);
				if(parts==1){
					st5_n.anser_p1=2;
				}else if(parts==2){
					st5_n.anser_p2=2;
				}else if(parts==3){
					st5_n.anser_p3=2;
				}else if(parts==4){
					st5_n.anser_p4=2;
				}
			}else if(col==3){
				item_m.s_yellow(obj);
				if(parts==1){
					st5_n.anser_p1=3;
				}else if(parts==2){
					st5_n.anser_p2=3;
				}else if(parts==3){
					st5_n.anser_p3=3;
				}else if(parts==4){
					st5_n.anser_p4=3;
				}
			}else if(col==4){
				item_m.s_green(obj);
				if(parts==1){
					st5_n.anser_p1=4;
				}else if(parts==2){
					st5_n.anser_p2=4;
				}else if(parts==3){
					st5_n.anser_p3=4;
				}else if(parts==4){
					st5_n.anser_p4=4;
				}
			}else if(col==5){
				item_m.s_orang(obj);
				if(parts==1){
					st5_n.anser_p1=5;
				}else if(parts==2){
					st5_n.anser_p2=5;
				}else if(parts==3){
					st5_n.anser_p3=5;
				}else if(parts==4){
					st5_n.anser_p4=5;
				}
			}else if(col==6){
				item_m.s_parple(obj);
				if(parts==1){
					st5_n.anser_p1=6;
				}else if(parts==2){
					st5_n.anser_p2=6;
				}else if(parts==3){
					st5_n.anser_p3=6;
				}else if(parts==4){
					st5_n.anser_p4=6;
				}
			}else if(col==7){
				item_m.s_black(obj);
				if(parts==1){
					st5_n.anser_p1=7;
				}else if(parts==2){
					st5_n.anser_p2=7;
				}else if(parts==3){
					st5_n.anser_p3=7;
				}else if(parts==4){
					st5_n.anser_p4=7;
				}
			}else if(col==8){
				item_m.s_white(obj);
				if(parts==1){
					st5_n.anser_p1=0;
				}else if(parts==2){
					st5_n.anser_p2=0;
				}else if(parts==3){
					st5_n.anser_p3=0;
				}else if(parts==4){
					st5_n.anser_p4=0;
				}
			}
	}
	void Start () {}
	void Update () {}
}
