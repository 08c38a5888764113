// The host: spawns its own player and a client's, then runs ten frames.
using UnityEngine;

NetworkPlayerRigidbodyMovement[] players = { Spawn(true), Spawn(false) };
for (int frame = 1; frame <= 10; frame++)
{
    foreach (NetworkPlayerRigidbodyMovement player in players)
    {
        // SendMessage calls the named method, public or private, on each component of the object
        // that declares it, so every frame runs an update then a physics step.
        player.gameObject.SendMessage("Update");
        player.gameObject.SendMessage("FixedUpdate");
        Console.WriteLine($"frame {frame} owner {player.IsOwner} camera {player.Camera.GetComponent<Camera>().enabled} velocity {player.GetComponent<Rigidbody>().velocity.ToString("0.00")}");
    }
}

NetworkPlayerRigidbodyMovement Spawn(bool isOwner)
{
    GameObject playerObject = new();
    playerObject.AddComponent<Rigidbody>();
    NetworkPlayerRigidbodyMovement player = playerObject.AddComponent<NetworkPlayerRigidbodyMovement>();
    player.Camera = new GameObject();
    player.Camera.AddComponent<Camera>();
    // Awake is sent before the roles are set and before OnNetworkSpawn, so during Awake IsOwner,
    // IsServer and IsClient are all still false.
    playerObject.SendMessage("Awake");
    player.IsOwner = isOwner;
    player.IsServer = player.IsClient = true;
    player.OnNetworkSpawn();
    return player;
}
