/*
 * Input is read on the owning client, sent to the server every frame, and turned there into
 * physics forces on the Rigidbody, whose speed is then capped at moveSpeed.
 */
using UnityEngine;
using Unity.Netcode;

[RequireComponent(typeof(Rigidbody))]
public class NetworkPlayerRigidbodyMovement : NetworkBehaviour
{

    [SerializeField]
    float moveSpeed = 5f;

    [SerializeField]
    float rotationSpeed = 10f;

    [SerializeField]
    float forceMultiplier = 10f;

    public GameObject Camera;

    private Rigidbody rb;
    /// <summary>
    /// Set by HandleInput on the owning client and by UpdateServerRpc on the server; MovePlayer
    /// reads it.
    /// </summary>
    private Vector2 clientInput;

    private void Awake()
    {
        rb = GetComponent<Rigidbody>();
        rb.interpolation = RigidbodyInterpolation.Interpolate;
    }

    public override void OnNetworkSpawn()
    {
        base.OnNetworkSpawn();
        // Only the owner's camera renders. Camera must reference an object with a Camera
        // component.
        if (!IsOwner)
        {
            Camera.GetComponent<UnityEngine.Camera>().enabled = false;
            return;
        }

        Camera.GetComponent<UnityEngine.Camera>().enabled = true;
    }

    private void Update()
    {
        if (IsClient && IsOwner)
        {
            HandleInput();
            SendInputToServer();
        }
    }

    private void FixedUpdate()
    {
        if (IsServer)
        {
            MovePlayer();
        }
    }

    private void HandleInput()
    {
        clientInput = new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
    }

    private void SendInputToServer()
    {
        UpdateServerRpc(clientInput);
    }

    [ServerRpc]
    private void UpdateServerRpc(Vector2 input)
    {
        clientInput = input;
    }

    private void MovePlayer()
    {
        // Normalizing stops diagonals from being faster: (1,1) becomes about (0.71, 0, 0.71).
        Vector3 moveDirection = new Vector3(clientInput.x, 0f, clientInput.y).normalized;
        Vector3 moveDirectionWorld = transform.TransformDirection(moveDirection);
        // With the defaults the force is 5 * 10 = 50 each physics step, along the player's facing.
        rb.AddForce(moveDirectionWorld * moveSpeed * forceMultiplier);

        // This caps the whole velocity, vertical part included.
        if (rb.velocity.magnitude > moveSpeed)
        {
            rb.velocity = rb.velocity.normalized * moveSpeed;
        }
    }
}
