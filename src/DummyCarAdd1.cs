/*
 * Drives a traffic car that Update holds in the centre lane at x 0. Once Car.SignalValue drops to
 * 0 or below, the car moves 1 unit forward along z each fixed step. It is destroyed when it leaves
 * the band from 10 units behind to 2000 units ahead of GlobalDefinitions.goCar, or when it hits
 * the "Car" or a "DummyCar". Each of these paths lowers ResourcesLoad.arrCount_CarsPerLane[1] only
 * once, guarded by removed. A "Car" hit also spawns a crushed model and a sound and awards
 * CrushBonus.
 */
using System;
using UnityEngine;

[Serializable]
public class DummyCarAdd1 : MonoBehaviour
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
            position.z = transform.position.z + 1;
            transform.position = position;

        }


        // With goCar at z 100, this car is kept only while 90 < z < 2100.
        if (((transform.position.z >= GlobalDefinitions.goCar.transform.position.z + 2000) ||
             !((transform.position.z > GlobalDefinitions.goCar.transform.position.z - 10))))
        {

            Destroy(gameObject);
            if (!removed)
                ResourcesLoad.arrCount_CarsPerLane[1] = ResourcesLoad.arrCount_CarsPerLane[1] - 1;
            removed = true;
        }


        // Any height of 3 or more is dropped to 0; the 2 set on an obstacle hit stays below that
        // limit.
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
            // The crushed model is chosen by this car's colour from
            // GlobalDefinitions.CarCrushTransforms and placed where this car was.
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
                ResourcesLoad.arrCount_CarsPerLane[1] = ResourcesLoad.arrCount_CarsPerLane[1] - 1;
            removed = true;
        }
        else
        if ((tagCollider == "Obstacle"))
        {

            // An obstacle lifts the car to y 2 and puts it back in its lane without removing it or
            // touching the lane count.
            rigidbody.sleepVelocity = 0.1f;
            Vector3 position = transform.position;
            position.y = 2;
            position.x = 0;
            transform.position = position;
        }
        else
        {

            if ((tagCollider == "DummyCar"))
            {

                rigidbody.sleepVelocity = 0.1f;
                Destroy(gameObject);
                if (!removed)
                    ResourcesLoad.arrCount_CarsPerLane[1] = ResourcesLoad.arrCount_CarsPerLane[1] - 1;
                removed = true;
            }
            


        }
    }

    public virtual void Update()
    {
        Vector3 position = transform.position;
        position.x = 0;
        transform.position = position;
    }

    public virtual void Main()
    {
    }

    
}
