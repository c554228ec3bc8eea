// Stand-in for iTween, a third-party tween library that no registry serves. Only ShakePosition:
// it shakes the target at random within plus or minus the amount, on the frame loop, for the
// given seconds, then puts it back where it was.
using UnityEngine;

public class iTween : MonoBehaviour
{
	private Vector3 amount;
	private Vector3 home;
	private float timeLeft;

	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		var shake = target.AddComponent<iTween>();
		shake.amount = amount;
		shake.home = target.transform.position;
		shake.timeLeft = time;
	}

	private void Update()
	{
		timeLeft -= Time.deltaTime;
		if (timeLeft > 0f)
			transform.position = home + new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), Random.Range(-amount.z, amount.z));
		else
		{
			transform.position = home;
			Destroy(this);
		}
	}
}
