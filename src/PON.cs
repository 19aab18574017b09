/*
 * An empty component that marks the menu object which Pillarofneutron shows and hides.
 */
using UnityEngine;

public class PON : MonoBehaviour
{
}
