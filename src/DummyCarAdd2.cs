/*
 * Drives a traffic car that Update holds in the left lane at x -9. Once Car.SignalValue is 0 or
 * below, the car moves 1.5 units forward along z each fixed step. It is destroyed when it drifts
 * out of the band from 10 units behind to 2000 units ahead of GlobalDefinitions.goCar, or when it
 * hits the "Car" or a "DummyCar". Each of those exits lowers ResourcesLoad.arrCount_CarsPerLane[0]
 * only once, guarded by removed. A "Car" hit also leaves a crushed model and a crush sound and
 * awards CrushBonus.
 */
using System;
using UnityEngine;

[Serializable]
public class DummyCarAdd2 : MonoBehaviour
{
    public Transform CarCrushSound;
    private string tagCollider;
    // Set once this car is taken off its lane count: Destroy waits for the end of the frame, so
    // the frame's later fixed steps and hits can reach the car again.
    private bool removed;

    public virtual void FixedUpdate()
    {
        if (!((Car.SignalValue > 0)))
        {

            Vector3 position = transform.position;
            position.z = transform.position.z + 1.5f;
            transform.position = position;
        }


        // Example: with goCar at z 0, the car survives only for -10 < z < 2000, and leaving on
        // either side lowers lane 0's count.
        if (((transform.position.z >= GlobalDefinitions.goCar.transform.position.z + 2000) ||
             !((transform.position.z > GlobalDefinitions.goCar.transform.position.z - 10))))
        {

            Destroy(gameObject);
            if (!removed)
                ResourcesLoad.arrCount_CarsPerLane[0] = ResourcesLoad.arrCount_CarsPerLane[0] - 1;
            removed = true;
        }


        // Heights of 3 or more snap back to 0; the obstacle lift to 2 is below that limit and is
        // kept.
        if (!((transform.position.y < 3)))
        {

            Vector3 position = transform.position;
            position.y = 0;
            transform.position = position;
        }

    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        tagCollider = collision.gameObject.tag;
        if ((tagCollider == "Car"))
        {

            rigidbody.sleepVelocity = 0.1f;
            // The crushed model is looked up by this car's colour and dropped at this car's
            // position.
            UnityEngine.Object goCrushedCar = Instantiate(
                GlobalDefinitions.CarCrushTransforms[ResourcesLoad.FindOtherCarColor(gameObject)],
                new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);

            if ((showLogo.soundOnOff == 1))
                Instantiate(CarCrushSound, new Vector3(transform.position.x, transform.position.y, transform.position.z),
                    Quaternion.identity);
            GlobalDefinitions.CrushBonus();

            Destroy(gameObject);
            if (!removed)
                ResourcesLoad.arrCount_CarsPerLane[0] = ResourcesLoad.arrCount_CarsPerLane[0] - 1;
            removed = true;
        }
        else
        if ((tagCollider == "Obstacle"))
        {

            // Hitting an obstacle raises the car to y 2 and resets it to x -9; the car stays alive
            // and keeps its lane count.
            rigidbody.sleepVelocity = 0.1f;
            Vector3 position = transform.position;
            position.y = 2;
            position.x = -9;
            transform.position = position;
        }
        else
        {

            if ((tagCollider == "DummyCar"))
            {

                rigidbody.sleepVelocity = 0.1f;
                Destroy(gameObject);
                if (!removed)
                    ResourcesLoad.arrCount_CarsPerLane[0] = ResourcesLoad.arrCount_CarsPerLane[0] - 1;
                removed = true;

            }
        }
    }

    public virtual void Update()
    {
        Vector3 position = transform.position;
        position.x = -9;
        transform.position = position;
    }

    public virtual void Main()
    {
    }

}
