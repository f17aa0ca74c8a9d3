/*
 * Each time it is enabled, shows exactly one language object: Japanese, simplified Chinese,
 * traditional Chinese, or English for any other system language. All four fields must be assigned,
 * since every branch sets each one.
 */
using UnityEngine;

public class UISpriteLocalize : ComManager
{
	public GameObject objJPN;
	public GameObject objENG;
	public GameObject objCHI;
	public GameObject objCHI2;
	
	void OnEnable()
	{
		if ("Japanese" == Application.systemLanguage.ToString())
		{
			objJPN.SetActive(true);
			objENG.SetActive(false);
			objCHI.SetActive(false);
			objCHI2.SetActive(false);
		}
		else if ("ChineseSimplified" == Application.systemLanguage.ToString())//中国人の言語設定
		{
			objJPN.SetActive(false);
			objENG.SetActive(false);
			objCHI.SetActive(true);
			objCHI2.SetActive(false);
		}
		else if ("ChineseTraditional" == Application.systemLanguage.ToString())//台湾とか
		{
			objJPN.SetActive(false);
			objENG.SetActive(false);
			objCHI.SetActive(false);
			objCHI2.SetActive(true);
		}
		else
		{
			objJPN.SetActive(false);
			objENG.SetActive(true);
			objCHI.SetActive(false);
			objCHI2.SetActive(false);
		}
	}
}
