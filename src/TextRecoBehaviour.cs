/*
 * Concrete subclass with no added members; all logic is inherited.
 */
using UnityEngine;

public class TextRecoBehaviour : TextRecoAbstractBehaviour
{
}
