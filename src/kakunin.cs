/*
 * Handles a confirm dialog's yes/no buttons, told apart by object name. Yes clears new_game in
 * PlayerPrefs and st_maneger and turns off cont_m. Both buttons then close the dialog.
 */
using UnityEngine;

public class kakunin : MonoBehaviour
{
	private st_maneger st_maneger;

	private Animator anim;

	public GameObject oya;

	public cont_m cont_m;

	private void Start()
	{
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		anim = oya.GetComponent<Animator>();
	}

	private void Update()
	{
	}

	private void OnClick()
	{
		if (transform.name == "re_ok")
		{
			st_maneger.new_game = 0;
			PlayerPrefs.SetInt("new_game", 0);
			st_maneger.new_game_f();
			cont_m.con_off();
			toji_meirei();
		}
		else if (transform.name == "re_no")
		{
			toji_meirei();
		}
	}

	/// <summary>
	/// The "toji" bool is cleared and ui_rock released at 0.2 s, and the parent is hidden at 0.7 s.
	/// </summary>
	private void toji_meirei()
	{
		anim.SetBool("toji", true);
		Invoke("toji2", 0.2f);
		Invoke("keshi", 0.7f);
	}

	private void keshi()
	{
		oya.SetActive(false);
	}

	private void toji2()
	{
		st_maneger.ui_rock = false;
		anim.SetBool("toji", false);
	}
}
