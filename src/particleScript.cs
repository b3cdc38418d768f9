using UnityEngine;

public class particleScript : MonoBehaviour
{
    // Start is called before the first frame update
  void Start()
  {
    // Destroys the whole effect object one second after it spawns, whatever its particles are
    // still doing.
    Destroy(gameObject,1f);
  }

    // Update is called once per frame
    void Update()
    {
        
    }
}
