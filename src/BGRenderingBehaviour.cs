/*
 * Concrete MonoBehaviour subclass; all behaviour comes from BGRenderingAbstractBehaviour.
 */
using UnityEngine;

public class BGRenderingBehaviour : BGRenderingAbstractBehaviour
{

}
