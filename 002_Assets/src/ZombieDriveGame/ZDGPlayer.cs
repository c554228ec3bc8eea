using UnityEngine;

namespace ZombieDriveGame
{
	/// <summary>
	/// The car that ZDGGameController drives. The controller moves it forward, turns it, and reads
	/// and writes its speed, health and fuel; the car itself drifts sideways along its heading.
	/// </summary>
	public class ZDGPlayer : MonoBehaviour
	{
		public float speed = 5f;
		public float turnSpeed = 5f;
		/// <summary>
		/// The heading in degrees that the car steers to, to the right or to the left.
		/// </summary>
		public float turnRange = 20f;
		public float health = 100f;
		internal float healthMax;
		public float fuel = 100f;
		internal float fuelMax;
		void Update()
		{
			// A heading of turnRange degrees moves the car sideways by the sine of that angle.
			transform.Translate(Vector3.right * Mathf.Sin(transform.eulerAngles.y * Mathf.Deg2Rad) * speed * Time.deltaTime, Space.World);
		}
		/// <summary>
		/// Takes the car out of the scene; the controller runs the ending.
		/// </summary>
		public void Die()
		{
			Destroy(gameObject);
		}
	}
}
