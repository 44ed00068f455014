/*
 * Moves the object along its local x axis each frame and sets an upward velocity on space, until
 * it collides with an object tagged "engel". That hit sets a flag that stops movement, zeroes
 * velocity, turns off gravity, shows "GAME OVER" and hides an optional object. After that, space
 * reloads the game scene. Escape loads the menu scene in either state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class BirdController : MonoBehaviour
{
    public float jumpForce = 6f;
    public float forwardSpeed = 4f;
    public Vector3 defaultPosition = new Vector3(0f, 5f, 0f);
    public string gameSceneName = "game";
    public TextMeshProUGUI infoText;
    public GameObject objectToDisable;

    private Rigidbody rb;
    /// <summary>
    /// Nothing here sets it back to false; only a scene reload clears it, which is what space does
    /// once it is set.
    /// </summary>
    private bool isColliding = false;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.useGravity = true;
        infoText.gameObject.SetActive(false);
    }

    void Update()
    {
        if (!isColliding)
        {
            // Karakteri ileri doğru hareket ettirme
            transform.Translate(Vector3.right * forwardSpeed * Time.deltaTime);

            if (Input.GetKeyDown(KeyCode.Space))
            {
                Jump();
            }
        }
        else
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                SceneManager.LoadScene(gameSceneName);
            }
        }

        // ESC tuşuna basıldığında menu sahnesine geçiş yap
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            
            SceneManager.LoadScene("menu");
        }
    }

    void Jump()
    {
        // Replaces the whole velocity, so each jump starts from the same upward speed no matter
        // how fast the body was falling.
        rb.velocity = new Vector3(0f, jumpForce, 0f);
    }

    void OnCollisionEnter(Collision collision)
    {
        // Çarpışma kontrolü
        if (collision.gameObject.CompareTag("engel")) // "Engel" etiketine sahip bir nesneye çarpışma kontrolü
        {
            isColliding = true;
            rb.velocity = Vector3.zero;
            rb.useGravity = false;
            infoText.gameObject.SetActive(true);
            infoText.text = "GAME OVER";

            // Belirtilen nesneyi devre dışı bırak
            if (objectToDisable != null)
            {
                objectToDisable.SetActive(false);
            }
        }
    }
}
