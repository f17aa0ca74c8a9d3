/*
 * Turns a click on one of four colour buttons into a colour change for the selected item. The
 * button's GameObject name picks the colour. The first of item_m's item1 to item5 flags equal to 2
 * picks the target. When item1 is selected, item_m's current magonote_c code and the clicked
 * colour choose which mago_ method to call. For item2 to item5, the matching parts_c code goes
 * through a per-colour table, and the result goes to item_m.parts_meirei.
 */
using UnityEngine;

public class col_table : MonoBehaviour {
	public item_m item_m;
	public GameObject page_se;
	/// <summary>
	/// Holds only the latest spawned click sound and is overwritten on each click.
	/// </summary>
	GameObject soune_i;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	/// <summary>
	/// Maps a part's current colour code to a new code for red: 0 gives 1, 2 gives 6, 3 gives 5,
	/// and anything else gives 7. Code 1 makes no call, so the part stays as it is. For example,
	/// parts2_c of 2 leads to parts_meirei(2,6).
	/// </summary>
	void r_p_keisan(int item_m_f,int part){
		if (item_m_f == 0) {
			item_m.parts_meirei(part,1);
		}else if(item_m_f == 1){
		}else if(item_m_f == 2){
			item_m.parts_meirei(part,6);
		}else if(item_m_f == 3){
			item_m.parts_meirei(part,5);
		}else {
			item_m.parts_meirei(part,7);
		}
	}
	/// <summary>
	/// Blue table: 0 gives 2, 1 gives 6, 3 gives 4, and any other code gives 7. Code 2 leaves the
	/// part unchanged.
	/// </summary>
	void b_p_keisan(int item_m_f,int part){
		if(item_m_f == 0){
			item_m.parts_meirei(part,2);
		}else if(item_m_f == 1){
			item_m.parts_meirei(part,6);
		}else if(item_m_f == 2){
		}else if(item_m_f == 3){
			item_m.parts_meirei(part,4);
		}else{
			item_m.parts_meirei(part,7);
		}
	}
	/// <summary>
	/// Yellow table: 0 gives 3, 1 gives 5, 2 gives 4, and any other code gives 7. Code 3 leaves the
	/// part unchanged.
	/// </summary>
	void y_p_keisan(int item_m_f,int part){
		if(item_m_f == 0){
			item_m.parts_meirei(part,3);
		}else if(item_m_f == 1){
			item_m.parts_meirei(part,5);
		}else if(item_m_f == 2){
			item_m.parts_meirei(part,4);
		}else if(item_m_f == 3){
		}else{
			item_m.parts_meirei(part,7);
		}
	}
	void OnClick(){		
		soune_i = (GameObject)Instantiate(page_se);
		if (transform.name == "s_red") {
			// item1 is tested first, so it wins when several item flags equal 2. If none equals 2,
			// only the sound plays.
			if(item_m.item1 == 2){
				if(item_m.magonote_c == 0){
					item_m.mago_red();
				}else if(item_m.magonote_c == 1){
				}else if(item_m.magonote_c == 2){
					item_m.mago_parple();
				}else if(item_m.magonote_c == 3){
					item_m.mago_orange();
				}else{
					item_m.mago_black();
				}
			}else if(item_m.item2 == 2){
				r_p_keisan(item_m.parts1_c,1);
			}else if(item_m.item3 == 2){
				r_p_keisan(item_m.parts2_c,2);
			}else if(item_m.item4 == 2){
				r_p_keisan(item_m.parts3_c,3);
			}else if(item_m.item5 == 2){
				r_p_keisan(item_m.parts4_c,4);
			}
		}else if(transform.name == "s_blue"){
			if(item_m.item1 == 2){
				if(item_m.magonote_c == 0){
					item_m.mago_blue();
				}else if(item_m.magonote_c == 1){
					item_m.mago_parple();
				}else if(item_m.magonote_c == 2){
				}else if(item_m.magonote_c == 3){
					item_m.mago_green();
				}else{
					item_m.mago_black();
				}
			}else if(item_m.item2 == 2){
				b_p_keisan(item_m.parts1_c,1);
			}else if(item_m.item3 == 2){
				b_p_keisan(item_m.parts2_c,2);
			}else if(item_m.item4 == 2){
				b_p_keisan(item_m.parts3_c,3);
			}else if(item_m.item5 == 2){
				b_p_keisan(item_m.parts4_c,4);
			}
		}else if(transform.name == "s_yel"){
			if(item_m.item1 == 2){
				if(item_m.magonote_c == 0){
					item_m.mago_yel();
				}else if(item_m.magonote_c == 1){
					item_m.mago_orange();
				}else if(item_m.magonote_c == 2){
					item_m.mago_green();
				}else if(item_m.magonote_c == 3){
				}else{
					item_m.mago_black();
				}
			}else if(item_m.item2 == 2){
				y_p_keisan(item_m.parts1_c,1);
			}else if(item_m.item3 == 2){
				y_p_keisan(item_m.parts2_c,2);
			}else if(item_m.item4 == 2){
				y_p_keisan(item_m.parts3_c,3);
			}else if(item_m.item5 == 2){
				y_p_keisan(item_m.parts4_c,4);
			}
		}else if(transform.name == "s_white"){
			if(item_m.item1 == 2){
				item_m.mago_white();
			}else if(item_m.item2 == 2){
				item_m.parts_meirei(1,0);
			}else if(item_m.item3 == 2){
				item_m.parts_meirei(2,0);
			}else if(item_m.item4 == 2){
				item_m.parts_meirei(3,0);
			}else if(item_m.item5 == 2){
				item_m.parts_meirei(4,0);
			}
		}
	}
}
