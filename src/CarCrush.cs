/*
 * Destroys the crushed car once it is more than 10 units behind GlobalDefinitions.goMainCamera
 * along z.
 */
using System;
using UnityEngine;

[Serializable]
public class CarCrush : MonoBehaviour
{
    public virtual void Update()
    {
        if (!((transform.position.z >= GlobalDefinitions.goMainCamera.transform.position.z - 10)))
            Destroy(gameObject);
    }

    public virtual void Main()
    {
    }

}
