// Stand-in for Netcode for GameObjects: the host sets the roles; a ServerRpc runs where it is called.
using UnityEngine;

namespace Unity.Netcode;

public class ServerRpc : Attribute { }

public class NetworkBehaviour : MonoBehaviour
{
    public bool IsOwner, IsClient, IsServer;

    public virtual void OnNetworkSpawn() { }
}
