/*
 * Plays a bite: kamu_on waits 2 s, kamu plays kami_se and "jiji_toji", and 0.5 s later
 * chara_koudou.hit_se_set is called.
 */
using UnityEngine;

public class jiji_head : MonoBehaviour
{
	private Animator anim;

	public GameObject kami_se;

	private GameObject soune_i;

	private chara_koudou chara_koudou;

	private void Start()
	{
		chara_koudou = GameObject.Find("ba00").GetComponent<chara_koudou>();
		anim = GetComponent<Animator>();
	}

	private void Update()
	{
	}

	public void kamu_on()
	{
		Invoke("kamu", 2f);
	}

	private void kamu()
	{
		soune_i = Instantiate(kami_se);
		anim.Play("jiji_toji");
		Invoke("se_kidou", 0.5f);
	}

	private void se_kidou()
	{
		chara_koudou.hit_se_set();
	}
}
