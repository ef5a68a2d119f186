/*
 * Destroys its own game object destroyTime seconds after Start, five by default.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_destroyThisTimed : MonoBehaviour
{
    public float destroyTime = 5;

    void Start()
    {
        Destroy(gameObject, destroyTime);
    }

    void Update()
    {
    }
}
