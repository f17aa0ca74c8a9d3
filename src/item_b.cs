/*
 * Handles clicks on five item buttons, named bt1 to bt5, and switches items on and off. The shared
 * state lives on item_m: each itemN is 1 when the item is off and 2 when it is on, item_use holds
 * the number of the active item (0 for none), and button_rock blocks every click. Switching on
 * plays a sound and swaps the no/to objects through siyou; switching off uses cansel.
 * st_maneger.st_lv picks which chara_koudou start or end call runs. When another item is already
 * on, huriwake starts the new item, ends the old one and resets the old button through button_all.
 */
using UnityEngine;

public class item_b : MonoBehaviour {


	/// <summary>
	/// Holds the per-item values (1 off, 2 on), item_use and button_rock, which every branch of
	/// OnClick and huriwake reads and writes.
	/// </summary>
	public item_m item_m;

	/// <summary>
	/// Hidden by siyou and shown by cansel, the opposite of to; these are the only two places in
	/// this class that set it.
	/// </summary>
	public GameObject no;

	public GameObject to;


	/// <summary>
	/// Shown only while item 1 is on during stage 4, and hidden again when it ends.
	/// </summary>
	public GameObject hushigi_bg;

	/// <summary>
	/// Found by name in Start; its st_lv selects the stage calls, so every click relies on Start
	/// having already run.
	/// </summary>
	private st_maneger st_maneger;

	public chara_koudou chara_koudou;

	/// <summary>
	/// Used only by huriwake to call cansel on the button of the item being replaced.
	/// </summary>
	public button_all button_all;

	public GameObject botton_on_se;

	public GameObject botton_off_se;

	/// <summary>
	/// Keeps only the latest spawned sound object; each new Instantiate overwrites the reference.
	/// </summary>
	private GameObject sound_i;
	void Start () {
		// If no object named st_maneger exists, Find returns null and GetComponent throws a
		// NullReferenceException.
		st_maneger = GameObject.Find ("st_maneger").GetComponent<st_maneger>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// The branch is chosen by this GameObject's name and the matching itemN value. Nothing happens
	/// while button_rock is set, or when the name is not bt1 to bt5.
	/// </summary>
	void OnClick () {

		if (name == "bt1" && item_m.item1 == 1  && !item_m.button_rock) {
			// With no active item, item 1 claims item_use and runs its stage start call directly;
			// otherwise huriwake performs the switch.
			if (item_m.item_use == 0) {
				item_m.item1 = 2;
				item_m.item_use = 1;
				siyou ();

				// Stages 1, 3, 5 and 10 share one call. A stage with no branch, such as 11, only
				// marks the item on and changes the visuals.
				if (st_maneger.st_lv == 1 || st_maneger.st_lv == 3 || st_maneger.st_lv == 5 || st_maneger.st_lv == 10) {
					chara_koudou.mago_st ();
				} else if (st_maneger.st_lv == 2) {
					chara_koudou.hel_atama ();
				} else if (st_maneger.st_lv == 4) {
					chara_koudou.hushigi_st ();
					hushigi_bg.SetActive (true);
					// Find returns the first active object whose name is door(Clone), which is the
					// name Unity gives an instantiated door prefab; if there is none, GetComponent
					// throws.
					door door1 = GameObject.Find ("door(Clone)").GetComponent<door> ();
					door1.add_mat ();
                } else if (st_maneger.st_lv == 6) {
                    chara_koudou.daina_st();
                } else if (st_maneger.st_lv == 7) {
                    chara_koudou.hel_atama();
                } else if (st_maneger.st_lv == 8) {
                    chara_koudou.ax_st(); 
                } else if (st_maneger.st_lv == 9) {
                    chara_koudou.daina_st();
                }

            } else {
				// Example: item_use is 2 and bt1 is clicked. item1 becomes 2, the on sound plays
				// and the visuals swap, then huriwake(1) ends item 2, sets item2 to 1 and item_use
				// to 1.
				item_m.item1 = 2;
			    siyou ();
				huriwake (1);
			}

		} else if (name == "bt1" && item_m.item1 == 2  && !item_m.button_rock) {
			// Clearing item_use to 0 makes the next click on any item take the direct start path
			// instead of huriwake.
			item_m.item1 = 1;
			item_m.item_use = 0;

            // The off sound is spawned here because cansel plays none, so huriwake's calls to
            // cansel on another button stay silent.
            sound_i = Instantiate(botton_off_se) as GameObject;

			cansel ();

			// This mirrors the start dispatch above; each stage's end call undoes that stage's
			// start call.
			if (st_maneger.st_lv == 1 || st_maneger.st_lv == 3 || st_maneger.st_lv == 5 || st_maneger.st_lv == 10) {
				chara_koudou.mago_end ();
			} else if (st_maneger.st_lv == 2) {
				chara_koudou.def_atama ();
			} else if (st_maneger.st_lv == 4) {
				chara_koudou.hushigi_end ();
				hushigi_bg.SetActive (false);
				door door1 = GameObject.Find ("door(Clone)").GetComponent<door> ();
				door1.def_mat ();
            } else if (st_maneger.st_lv == 6) {
                chara_koudou.daina_end();
            } else if (st_maneger.st_lv == 7) {
                chara_koudou.def_atama();
            } else if (st_maneger.st_lv == 8) {
                chara_koudou.ax_end(); 
            } else if (st_maneger.st_lv == 9) {
                chara_koudou.daina_end();
            }
        }

		else if (name == "bt2" && item_m.item2 == 1  && !item_m.button_rock) {
				if (item_m.item_use == 0) {
						item_m.item_use = 2;
						item_m.item2 = 2;
					siyou ();

					// Item 2 has effects only on stages 6, 7, 9 and 10; on other stages only the
					// state and visuals change.
					if (st_maneger.st_lv == 6) {
                        chara_koudou.magic_st ();
					} else if (st_maneger.st_lv == 7) {
						chara_koudou.dori_hel_atama ();
					} else if (st_maneger.st_lv == 9) {
						chara_koudou.baketu_st ();
                    } else if (st_maneger.st_lv == 10) {
                        chara_koudou.han_st();
					}

				} else {
						item_m.item2 = 2;
					siyou ();
						huriwake (2);
				}

		} else if (name == "bt2" && item_m.item2 == 2  && !item_m.button_rock) {
				item_m.item2 = 1;
				item_m.item_use = 0;
			sound_i = Instantiate(botton_off_se) as GameObject ;
			cansel ();

			if (st_maneger.st_lv == 6) {
                chara_koudou.magic_end ();
			} else if (st_maneger.st_lv == 7) {
				chara_koudou.def_atama ();
			} else if (st_maneger.st_lv == 9) {
				chara_koudou.baketu_end ();
            } else if (st_maneger.st_lv == 10) {
                chara_koudou.han_end();
            }

        }


		else if (name == "bt3" && item_m.item3 == 1  && !item_m.button_rock) {
				if (item_m.item_use == 0) {
						item_m.item_use = 3;
						item_m.item3 = 2;
					siyou ();
					// On stage 9, item 3 uses the same baketu calls as item 2.
					if (st_maneger.st_lv == 9) {
						chara_koudou.baketu_st ();
                    } else if (st_maneger.st_lv == 10) {
                        chara_koudou.rope_st();
					}
				} else {
						item_m.item3 = 2;
					siyou ();
						huriwake (3);
				}

		} else if (name == "bt3" && item_m.item3 == 2  && !item_m.button_rock) {
				item_m.item3 = 1;
				item_m.item_use = 0;
				// Here the stage end call runs before the off sound and cansel, unlike the other
				// items; only the order of the effects differs.
				if (st_maneger.st_lv == 9) {
				print ("bake4");
					chara_koudou.baketu_end ();
                } else if (st_maneger.st_lv == 10) {
                    chara_koudou.rope_end();
				}
			sound_i = Instantiate(botton_off_se) as GameObject ;
                cansel ();

		} 


		else if (name == "bt4" && item_m.item4 == 1  && !item_m.button_rock) {
				if (item_m.item_use == 0) {
						item_m.item_use = 4;
						item_m.item4 = 2;
					siyou ();
					if (st_maneger.st_lv == 10) {
                        chara_koudou.glove_st();
                    }
				} else {
						item_m.item4 = 2;
					siyou ();
						huriwake (4);
				}

		} else if (name == "bt4" && item_m.item4 == 2  && !item_m.button_rock) {
				item_m.item4 = 1;
				item_m.item_use = 0;
			sound_i = Instantiate(botton_off_se) as GameObject ;
                cansel ();

				if (st_maneger.st_lv == 10) {
                    chara_koudou.glove_end();
            }

        } 

		else if (name == "bt5" && item_m.item5 == 1  && !item_m.button_rock) {
				if (item_m.item_use == 0) {
						item_m.item_use = 5;
						item_m.item5 = 2;
					siyou ();
					if (st_maneger.st_lv == 10) {
                        chara_koudou.kama_st();
                    }
				} else {
						item_m.item5 = 2;
					siyou ();
						huriwake (5);
				}

		} else if (name == "bt5" && item_m.item5 == 2  && !item_m.button_rock) {
			item_m.item5 = 1;
			item_m.item_use = 0;
			sound_i = Instantiate(botton_off_se) as GameObject ;
            cansel ();

            if (st_maneger.st_lv == 10) {
                chara_koudou.kama_end();
            }

        } 

	}

	/// <summary>
	/// Same stage dispatch as item 1's start path in OnClick, used by huriwake. It leaves item_m
	/// and the no/to visuals untouched, so the caller must update them.
	/// </summary>
	void bt1_tukeru () {

		if (st_maneger.st_lv == 1 || st_maneger.st_lv == 3 || st_maneger.st_lv == 5) {
			chara_koudou.mago_st ();
		} else if (st_maneger.st_lv == 2) {
			chara_koudou.hel_atama ();
		} else if (st_maneger.st_lv == 4) {
			chara_koudou.hushigi_st ();
			hushigi_bg.SetActive (true);
			door door1 = GameObject.Find ("door(Clone)").GetComponent<door> ();
			door1.add_mat ();
        } else if (st_maneger.st_lv == 6) {
            chara_koudou.daina_st();
        } else if (st_maneger.st_lv == 7) {
            chara_koudou.hel_atama();
        } else if (st_maneger.st_lv == 8) {
            chara_koudou.ax_st(); 
        } else if (st_maneger.st_lv == 9) {
            chara_koudou.daina_st();
        } else if (st_maneger.st_lv == 10) {
            chara_koudou.mago_st();
        }
    }



	/// <summary>
	/// Undoes bt1_tukeru stage by stage; huriwake calls it when item 1 is being replaced.
	/// </summary>
	void bt1_kesu () {

		if (st_maneger.st_lv == 1 || st_maneger.st_lv == 3 || st_maneger.st_lv == 5) {
			chara_koudou.mago_end ();
		} else if (st_maneger.st_lv == 2) {
			chara_koudou.def_atama ();
		} else if (st_maneger.st_lv == 4) {
			chara_koudou.hushigi_end ();
			hushigi_bg.SetActive (false);
			door door1 = GameObject.Find ("door(Clone)").GetComponent<door> ();
			door1.def_mat ();
        } else if (st_maneger.st_lv == 6) {
            chara_koudou.daina_end();
        } else if (st_maneger.st_lv == 7) {
            chara_koudou.def_atama();
        } else if (st_maneger.st_lv == 8) {
            chara_koudou.ax_end(); 
        } else if (st_maneger.st_lv == 9) {
            chara_koudou.daina_end();
        } else if (st_maneger.st_lv == 10) {
            chara_koudou.mago_end();
		}
	}

	/// <summary>
	/// Item 2's start dispatch for huriwake, matching the calls made in OnClick's bt2 branch.
	/// </summary>
	void bt2_tukeru () {

			if (st_maneger.st_lv == 6) {
				chara_koudou.magic_st ();
		} else if (st_maneger.st_lv == 7) {
			chara_koudou.dori_hel_atama ();
		} else if (st_maneger.st_lv == 9) {
			chara_koudou.baketu_st ();
            } else if (st_maneger.st_lv == 10) {
			        chara_koudou.han_st ();
            }
    }
	void bt2_kesu () {

			if (st_maneger.st_lv == 6) {
            chara_koudou.magic_end ();
		} else if (st_maneger.st_lv == 7) {
			chara_koudou.def_atama ();
		} else if (st_maneger.st_lv == 9) {
			chara_koudou.baketu_end ();
            } else if (st_maneger.st_lv == 10) {
                chara_koudou.han_end();
            }
    }

	/// <summary>
	/// Items 3, 4 and 5 follow the same pattern, with fewer stages that have effects.
	/// </summary>
	void bt3_tukeru () {
				if (st_maneger.st_lv == 9) {
					chara_koudou.baketu_st ();
				} else if (st_maneger.st_lv == 10) {
        					chara_koudou.rope_st ();
                    }
	}
	void bt3_kesu () {
        if (st_maneger.st_lv == 9) {
            chara_koudou.baketu_end ();
        } else if (st_maneger.st_lv == 10) {
            chara_koudou.rope_end();
        }
	}

	void bt4_tukeru () {
				if (st_maneger.st_lv == 10) {
        chara_koudou.glove_st ();
		}

	}
	void bt4_kesu () {

				if (st_maneger.st_lv == 10) {
        chara_koudou.glove_end ();
		}
	}

	void bt5_tukeru () {

				if (st_maneger.st_lv == 10) {
						chara_koudou.kama_st ();
                    }
	}
	void bt5_kesu () {
			if (st_maneger.st_lv == 10) {
				chara_koudou.kama_end ();
		}
	}


	/// <summary>
	/// Switches from the active item to item syurui. The caller has already set the new itemN to 2
	/// and called siyou. This method runs the new item's start call first, then the old item's end
	/// call, resets the old itemN to 1, sets item_use to syurui and calls cansel on the old button.
	/// If item_use matches no branch, only the start call runs and item_use is left unchanged.
	/// </summary>
	void huriwake (int syurui) {

	if (syurui == 1) { //使いたがっているアイテムが1の場合、

			bt1_tukeru ();

				// Each branch checks the previously active item; item 1 cannot be the previous
				// item here because its own value was already 2.
				if (item_m.item_use == 2) {

						bt2_kesu ();
						item_m.item2 = 1;
						item_m.item_use = 1;
					button_all.bt2.cansel ();

				} else if (item_m.item_use == 3) {

						bt3_kesu ();
						item_m.item3 = 1;
						item_m.item_use = 1;
					button_all.bt3.cansel ();

				} else if (item_m.item_use == 4) {

						bt4_kesu ();
						item_m.item4 = 1;
						item_m.item_use = 1;
					button_all.bt4.cansel ();
				} else if (item_m.item_use == 5) {

						bt5_kesu ();
						item_m.item5 = 1;
						item_m.item_use = 1;
					button_all.bt5.cansel ();
				}



		}

		  else if(syurui == 2){ //使いたがっているのがアイテム2の場合

			bt2_tukeru ();

				if (item_m.item_use == 1) {
						bt1_kesu ();
						item_m.item1 = 1;
						item_m.item_use = 2;
					button_all.bt1.cansel ();
				} else if (item_m.item_use == 3) {
						bt3_kesu ();
						item_m.item3 = 1;
						item_m.item_use = 2;
					button_all.bt3.cansel ();

				} else if (item_m.item_use == 4) {
						bt4_kesu ();
						item_m.item4 = 1;
						item_m.item_use = 2;
					button_all.bt4.cansel ();

				} else if (item_m.item_use == 5) {
						bt5_kesu ();
						item_m.item5 = 1;
						item_m.item_use = 2;
					button_all.bt5.cansel ();

				}


		} else if(syurui == 3){ //使いたがっているのがアイテム3の場合

			bt3_tukeru ();

				if (item_m.item_use == 1) {
						bt1_kesu ();
						item_m.item1 = 1;
						item_m.item_use = 3;
					button_all.bt1.cansel ();
				} else if (item_m.item_use == 2) {
						bt2_kesu ();
						item_m.item2 = 1;
						item_m.item_use = 3;
					button_all.bt2.cansel ();
				} else if (item_m.item_use == 4) {
						bt4_kesu ();
						item_m.item4 = 1;
						item_m.item_use = 3;
					button_all.bt4.cansel ();

				} else if (item_m.item_use == 5) {
						bt5_kesu ();
						item_m.item5 = 1;
						item_m.item_use = 3;
					button_all.bt5.cansel ();

				}


		} else if(syurui == 4){ //使いたがっているのがアイテム4の場合

			bt4_tukeru ();

				if (item_m.item_use == 1) {
						bt1_kesu ();
						item_m.item1 = 1;
						item_m.item_use = 4;
					button_all.bt1.cansel ();
				} else if (item_m.item_use == 3) {
						bt3_kesu ();
						item_m.item3 = 1;
						item_m.item_use = 4;
					button_all.bt3.cansel ();
				} else if (item_m.item_use == 2) {
						bt2_kesu ();
						item_m.item2 = 1;
						item_m.item_use = 4;
					button_all.bt2.cansel ();
				} else if (item_m.item_use == 5) {
						bt5_kesu ();
						item_m.item5 = 1;
						item_m.item_use = 4;
					button_all.bt5.cansel ();
				}
		} else if(syurui == 5){ //使いたがっているのがアイテム5の場合

			bt5_tukeru ();

				if (item_m.item_use == 1) {
						bt1_kesu ();
						item_m.item1 = 1;
						item_m.item_use = 5;
					button_all.bt1.cansel ();
				} else if (item_m.item_use == 3) {
						bt3_kesu ();
						item_m.item3 = 1;
						item_m.item_use = 5;
					button_all.bt3.cansel ();
				} else if (item_m.item_use == 4) {
						bt4_kesu ();
						item_m.item4 = 1;
						item_m.item_use = 5;
					button_all.bt4.cansel ();

				} else if (item_m.item_use == 2) {
						bt2_kesu ();
						item_m.item2 = 1;
						item_m.item_use = 5;
					button_all.bt2.cansel ();

				}


		}
	}


	/// <summary>
	/// Feedback for switching on: spawns the on-sound prefab, hides no and shows to. It changes no
	/// item_m state.
	/// </summary>
	public void siyou () {

		sound_i = Instantiate(botton_on_se) as GameObject ;

		no.SetActive (false);
		to.SetActive (true);

	}


	/// <summary>
	/// Reverses siyou's visual swap with no sound and no state change; it is public and is also
	/// called through button_all.
	/// </summary>
	public void cansel () {
		no.SetActive (true);
		to.SetActive (false);

	}
}
