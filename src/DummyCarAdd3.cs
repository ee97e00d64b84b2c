/*
 * Drives a traffic car that Update holds in the right lane at x 9. Once Car.SignalValue is 0 or
 * below, the car moves 1.7 units forward along z per fixed step. Leaving the band from 10 units
 * behind to 2000 units ahead of GlobalDefinitions.goCar, or hitting the "Car", destroys it at
 * once. Hitting a "DummyCar" destroys it after 0.1 s. Every removal path lowers
 * ResourcesLoad.arrCount_CarsPerLane[2] only once, guarded by removed. A "Car" hit also spawns a
 * crushed model and a sound and awards CrushBonus.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DummyCarAdd3 : MonoBehaviour
{
    public Transform CarCrushSound;
    private string tagCollider;
    // Set once this car is taken off its lane count: Destroy waits for the end of the frame, so
    // the frame's later fixed steps, hits and the delayed removal can reach the car again.
    private bool removed;

    public virtual void FixedUpdate()
    {
        if (!((Car.SignalValue > 0)))
        {

            Vector3 position = transform.position;
            position.z = transform.position.z + 1.7f;
            transform.position = position;
        }

        // With goCar at z 50, the car is kept only while 40 < z < 2050.
        if (((transform.position.z >= GlobalDefinitions.goCar.transform.position.z + 2000) ||
             !((transform.position.z > GlobalDefinitions.goCar.transform.position.z - 10))))
        {

            Destroy(gameObject);
            if (!removed)
                ResourcesLoad.arrCount_CarsPerLane[2] = ResourcesLoad.arrCount_CarsPerLane[2] - 1;
            removed = true;
        }

        // Heights of 3 or more are reset to 0, while the obstacle lift to 2 survives.
        if (!((transform.position.y < 3)))
        {

            Vector3 position = transform.position;
            position.y = 0;
            transform.position = position;
        }
    }

    /// <summary>
    /// Returns IEnumerator so that a "DummyCar" hit can wait before destroying the car; the other
    /// tags finish without yielding.
    /// </summary>
    public virtual IEnumerator OnCollisionEnter(Collision collision)
    {
        tagCollider = collision.gameObject.tag;
        if ((tagCollider == "Car"))
        {

            rigidbody.sleepVelocity = 0.1f;
            // The crushed model is selected by this car's colour and placed at its current
            // position.
            UnityEngine.Object goCrushedCar = Instantiate(
                GlobalDefinitions.CarCrushTransforms[ResourcesLoad.FindOtherCarColor(gameObject)],
                new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);

            if ((showLogo.soundOnOff == 1))
                Instantiate(CarCrushSound, new Vector3(transform.position.x, transform.position.y, transform.position.z),
                    Quaternion.identity);
                // Playing crush sound of the other cars
            GlobalDefinitions.CrushBonus();

            Destroy(gameObject);
            if (!removed)
                ResourcesLoad.arrCount_CarsPerLane[2] = ResourcesLoad.arrCount_CarsPerLane[2] - 1;
            removed = true;
        }
        else
        if ((tagCollider == "Obstacle"))
        {

            // An obstacle lifts the car to y 2 and back to x 9 without removing it.
            rigidbody.sleepVelocity = 0.1f;
            Vector3 position = transform.position;
            position.y = 2;
            position.x = 9;
            transform.position = position;
        }
        else
        {

            if ((tagCollider == "DummyCar"))
            {

                rigidbody.sleepVelocity = 0.1f;
                // During this wait the car keeps moving and colliding, and FixedUpdate may remove
                // it first; removed stops the second decrement.
                yield return new WaitForSeconds(0.1f);
                Destroy(gameObject);
                if (!removed)
                    ResourcesLoad.arrCount_CarsPerLane[2] = ResourcesLoad.arrCount_CarsPerLane[2] - 1;
                removed = true;
            }
        }
    }

    public virtual void Update()
    {
        Vector3 position = transform.position;
        position.x = 9;
        transform.position = position;
    }

    public virtual void Main()
    {
    }

}
