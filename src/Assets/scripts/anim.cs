/*
 * Fires the animator's "fly" trigger on each frame the space key goes down, using the Animator
 * fetched once at start.
 */
using UnityEngine;

public class FlyAnimationController : MonoBehaviour
{
    private Animator animator;

    private void Start()
    {
        animator = GetComponent<Animator>();
    }

    private void Update()
    {
        // Klavyede boşluğa basıldığında "fly" stateine geç
        if (Input.GetKeyDown(KeyCode.Space))
        {
            animator.SetTrigger("fly");
        }
    }
}
