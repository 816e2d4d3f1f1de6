using UnityEngine;
using UnityEngine.Networking;

    /// <summary>
    /// Spawns ball objects on the network with NetworkServer.
    /// </summary>
    public class SpawnerBolas : NetworkBehaviour
    {
        public GameObject Cube;
        public float spawnTimeDelay = 3.0f;
        public float spawnTimeInGame = 2.0f;

    	// Use this for initialization
    	void Start ()
        {
            // On the server, spawns a ball at start half of the time.
            if(isServer && Random.value <= 0.5)
            {
                GameObject cube = Instantiate(Cube, transform.position + new Vector3(0, 0.5f), Quaternion.identity);
                // NetworkServer.Spawn only works on the server, which then spawns the ball on the
                // clients too.
                NetworkServer.Spawn(cube);
            }
        }

        /// <summary>
        /// As a Command, this runs on the server when the client that owns this object calls it.
        /// </summary>
        [Command]
        void CmdBloques()
        {
            GameObject cube = Instantiate(Cube, transform.position + new Vector3(0, 0), Quaternion.identity);
            NetworkServer.Spawn(cube);
        }
    }
