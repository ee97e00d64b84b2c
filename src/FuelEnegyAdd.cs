/*
 * Acts as a fuel pickup that watches for the player's car with a forward ray from its own position
 * and, once the car is seen, waits for the car to pass it in z. When the car has passed within 4
 * units sideways, it pushes the fuel-empty milestone further down the road, puts the red fuel
 * marker back to z 0, plays the bonus sound if sound is on, and destroys itself. Both update loops
 * run the ray check. FixedUpdate also destroys the pickup once it falls more than 10 units behind
 * the camera.
 */
using UnityEngine;

[System.Serializable]
public class FuelEnegyAdd : MonoBehaviour
{
	public static object energyParticle;
	public Transform PetrolBonusSound;
	private Ray ray;

	private RaycastHit hit;

	private bool blnRaySet;

	private bool blnRcDetected;

	public Transform goGlowIndicator;

	public FuelEnegyAdd()
	{
	}

	public virtual void FixedUpdate()
	{
		float cameraZ = GlobalDefinitions.goMainCamera.transform.position.z;
		// The pickup stays alive and keeps probing until its z drops 10 units below the camera's
		// z.
		if (base.transform.position.z > cameraZ - 10f)
		{
			this.chkCarCollision();
		}
		else
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual void Update()
	{
		if (!this.blnRaySet)
		{
			this.ray = new Ray(base.transform.position, base.transform.forward);
			this.blnRaySet = true;
		}
		this.chkCarCollision();
		// blnRcDetected is only ever set to true, so one sighting of the car keeps this branch
		// live for the rest of the pickup's life.
		if (this.blnRcDetected)
		{
			Vector3 carPosition = GlobalDefinitions.goCar.transform.position;
			// Passing means the pickup's z is now below the car's z.
			if (!(base.transform.position.z >= carPosition.z))
			{
				if (Mathf.Abs(base.transform.position.x - carPosition.x) <= 4f)
				{
					Transform mileStone = GlobalDefinitions.goFuelEmptyMileStone.transform;
					Vector3 mileStonePosition = mileStone.position;
					// With the static defaults intFuelIncrement is 5000, so each pickup moves the
					// empty-tank point 5000 units further ahead.
					mileStonePosition.z = mileStone.position.z + GlobalDefinitions.intFuelIncrement;
					mileStone.position = mileStonePosition;
					Transform fuelRed = Car.goFuelRed.transform;
					Vector3 fuelRedPosition = fuelRed.position;
					fuelRedPosition.z = 0f;
					fuelRed.position = fuelRedPosition;
					if (showLogo.soundOnOff == 1)
					{
						Vector3 position = base.transform.position;
						UnityEngine.Object.Instantiate(this.PetrolBonusSound, new Vector3(position.x, position.y, position.z), Quaternion.identity);
					}
					UnityEngine.Object.Destroy(base.gameObject);
				}
			}
		}
		// This spins the glow at 720 degrees per second, two full turns a second, around its local
		// z axis.
		this.goGlowIndicator.Rotate(0.0f, 0.0f, 720f * Time.deltaTime);
	}

	public virtual void chkCarCollision()
	{
		this.ray = new Ray(base.transform.position, base.transform.forward);
		Debug.DrawRay(this.ray.origin, base.transform.forward * (Car.IncreaseMotSpeed1 + 100), Color.white);
		int rayLength;
		checked
		{
			// The ray reaches further as Car.IncreaseMotSpeed1 grows, so a value of 50 gives 150
			// units. In the checked context an out-of-range result throws rather than wrapping.
			rayLength = (int)(Car.IncreaseMotSpeed1 + 100);
		}
		if (Physics.Raycast(this.ray, out this.hit, rayLength))
		{
			// Hits on objects with any other tag leave the flag as it is.
			if (this.hit.collider.gameObject.tag == "Car")
			{
				this.blnRcDetected = true;
			}
		}
	}
}
