/*
 * Swaps a wall for its broken version: kabe_on shows kabe_brake and hides kabe_hon.
 */
using UnityEngine;

public class kabe_kensa : MonoBehaviour
{
	public GameObject kabe_brake;

	public GameObject kabe_hon;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void kabe_on()
	{
		kabe_brake.SetActive(true);
		kabe_hon.SetActive(false);
	}

	public void bakuha()
	{
	}
}
