/*
 * Controls an old-man enemy. Start finds config, st_maneger and item_m, then acts by clone name
 * and stage: it spawns an attached a4 object on stage 5, or on stage 10 randomly chooses the flag
 * animation and the signal stored in item_m.st10_tebata and st10_aizu. at01 and jiji_yarare play
 * one of three random sounds and pulse an Animator bool for 0.05 s through anim_f_fal. On defeat,
 * the blue and red variants notify door2 and the green one schedules part 4. d_eff then spawns an
 * effect, clears chara_koudou.jiji_end and destroys the object.
 */
using System.Collections;
using UnityEngine;

public class jiji : MonoBehaviour
{
	private Animator anim;

	public GameObject dw_eff;

	private GameObject dw_eff_i;

	public GameObject a4;

	public GameObject a4_pos;

	private GameObject a4_i;

	private st_maneger st_maneger;

	private int ran_10jiji;

	private int ran_10jiji2;

	private item_m item_m;

	private bool st10_aizu_ones;

	public GameObject atse1;

	public GameObject atse2;

	public GameObject atse3;

	public GameObject yarase1;

	public GameObject yarase2;

	public GameObject yarase3;

	private GameObject stse_i;

	private int ran_at;

	private config config;

	private void Start()
	{
		config = GameObject.Find("config").GetComponent<config>();
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		item_m = GameObject.Find("item_m").GetComponent<item_m>();
		anim = GetComponent<Animator>();
		// Instantiate appends "(Clone)" to the name, so only spawned copies match here.
		if (transform.name == "jiji01_green(Clone)" && st_maneger.st_lv == 5)
		{
			a4_i = Instantiate(a4);
			a4_i.transform.position = a4_pos.transform.position;
			// Parenting to a4_pos makes the spawned object follow that anchor.
			a4_i.transform.parent = a4_pos.transform;
		}
		else if (transform.name == "jiji01_bk(Clone)" && st_maneger.st_lv == 10)
		{
			// Integer Random.Range(0, 300) returns 0–299, so each of the three ranges covers 100
			// values and has an equal chance.
			ran_10jiji = Random.Range(0, 300);
			if (ran_10jiji >= 0 && ran_10jiji < 100)
			{
				anim.Play("waka_jiji_houkou1");
				item_m.st10_tebata = 1;
			}
			else if (ran_10jiji >= 100 && ran_10jiji < 200)
			{
				anim.Play("waka_jiji_houkou2");
				item_m.st10_tebata = 2;
			}
			else if (ran_10jiji >= 200 && ran_10jiji <= 300)
			{
				anim.Play("waka_jiji_houkou3");
				item_m.st10_tebata = 3;
			}
			ran_10jiji2 = Random.Range(0, 300);
			if (ran_10jiji2 >= 0 && ran_10jiji2 < 100)
			{
				item_m.st10_aizu = 1;
			}
			else if (ran_10jiji2 >= 100 && ran_10jiji2 < 200)
			{
				item_m.st10_aizu = 2;
			}
			else if (ran_10jiji2 >= 200 && ran_10jiji2 <= 300)
			{
				item_m.st10_aizu = 3;
			}
		}
		// Only on stage 10, the dokan variants play their entry animation. Their names are
		// compared without the "(Clone)" suffix.
		if (st_maneger.st_lv != 10)
		{
			return;
		}
		string name = transform.name;
		if (name == "jijidokan_red" || name == "jijidokan_blue" || name == "jijidokan_green")
		{
			anim.Play("waka_jiji_dokan_in");
		}
	}

	private void Update()
	{
	}

	public void at01()
	{
		ran_at = Random.Range(0, 300);
		// The thresholds split 0–299 into groups of 101, 100 and 99 values.
		if (ran_at >= 0 && ran_at <= 100)
		{
			stse_i = Instantiate(atse1);
		}
		else if (ran_at > 100 && ran_at <= 200)
		{
			stse_i = Instantiate(atse2);
		}
		else if (ran_at > 200 && ran_at <= 300)
		{
			stse_i = Instantiate(atse3);
		}
		anim.SetBool("at01", true);
		StartCoroutine(anim_f_fal("at01"));
	}

	/// <summary>
	/// Clears the bool 0.05 s after it is set, so each call works as a one-shot pulse.
	/// </summary>
	private IEnumerator anim_f_fal(string name_f)
	{
		yield return new WaitForSeconds(0.05f);
		anim.SetBool(name_f, false);
	}

	public void jiji_yarare()
	{
		// The collider is disabled first so that no further hits register while the defeat plays
		// out.
		GetComponent<Collider>().enabled = false;
		ran_at = Random.Range(0, 300);
		if (ran_at >= 0 && ran_at <= 100)
		{
			stse_i = Instantiate(yarase1);
		}
		else if (ran_at > 100 && ran_at <= 200)
		{
			stse_i = Instantiate(yarase2);
		}
		else if (ran_at > 200 && ran_at <= 300)
		{
			stse_i = Instantiate(yarase3);
		}
		anim.SetBool("yarare", true);
		StartCoroutine(anim_f_fal("yarare"));
		Invoke("d_eff", 1.5f);
		// IndexOf == 0 means the name starts with the prefix, so "(Clone)" copies still match.
		if (transform.name.IndexOf("jiji01_blue") == 0)
		{
			door2 door = GameObject.Find("door2(Clone)").GetComponent<door2>();
			door.jiji_b = true;
			door.check_c();
			door.check_b();
		}
		else if (transform.name.IndexOf("jiji01_red") == 0)
		{
			door2 door = GameObject.Find("door2(Clone)").GetComponent<door2>();
			door.jiji_r = true;
			door.check_c();
			door.check_r();
		}
		else if (transform.name.IndexOf("jiji01_green") == 0)
		{
			// Part 4 is given after the same 1.5 s delay as d_eff, and conf_lock is set right
			// away.
			Invoke("st5_parts5", 1.5f);
			config.conf_lock = true;
		}
	}

	private void st5_parts5()
	{
		item_m item_m = GameObject.Find("item_m").GetComponent<item_m>();
		item_m.pats4();
	}

	private void d_eff()
	{
		dw_eff_i = Instantiate(dw_eff);
		dw_eff_i.transform.position = transform.position;
		chara_koudou chara_koudou = GameObject.Find("ba00").GetComponent<chara_koudou>();
		chara_koudou.jiji_end = false;
		// The effect position is copied before Destroy removes this object.
		Destroy(gameObject);
	}
}
