using UnityEngine;

namespace ZombieDriveGame
{
	/// <summary>
	/// The car that ZDGGameController drives. The controller moves it forward, turns it, and reads
	/// and writes its speed, health and fuel; the car itself moves sideways along its heading as it
	/// is driven forward.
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
		float lastZ;
		void Start()
		{
			lastZ = transform.position.z;
		}
		void Update()
		{
			// As the controller drives the car forward, its heading carries it sideways by the
			// tangent of that angle times the distance driven; a car that is not driven stands still.
			transform.Translate(Vector3.right * Mathf.Tan(transform.eulerAngles.y * Mathf.Deg2Rad) * (transform.position.z - lastZ), Space.World);
			lastZ = transform.position.z;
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
