/*
 * Component whose only member is an empty Main method, so attaching it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIscript2 : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
