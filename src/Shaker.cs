/*
 * Holds its object at a fixed point and jitters it by up to 0.1 on x and y every frame. Burst
 * plays a splash sound, spawns four pooled explosions at diagonal 0.1 offsets around that point
 * and deactivates the object.
 */
using UnityEngine;

public class Shaker : MonoBehaviour
{
    private Vector3 basePosition;

    private float startTime;
    public float F2;
	// Use this for initialization
	void Start ()
    {
        basePosition = new Vector3(-2.5f, .1f, -8);
        startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update ()
    {
        // z stays fixed and each frame's offset is drawn fresh rather than added to the last, so
        // the jitter never drifts.
        transform.position = new Vector3(basePosition.x + Random.Range(-.1f, .1f), basePosition.y + Random.Range(-.1f, .1f), basePosition.z);
	}

    public void Burst()
    {
        SoundManager.Instance.PlaySplash();
        GameManager.Instance.Pools.ExplosionSpawner.Spawn(new Vector3(basePosition.x + .1f, basePosition.y + .1f, basePosition.z), Quaternion.identity);
        GameManager.Instance.Pools.ExplosionSpawner.Spawn(new Vector3(basePosition.x - .1f, basePosition.y + .1f, basePosition.z), Quaternion.identity);
        GameManager.Instance.Pools.ExplosionSpawner.Spawn(new Vector3(basePosition.x + .1f, basePosition.y - .1f, basePosition.z), Quaternion.identity);
        GameManager.Instance.Pools.ExplosionSpawner.Spawn(new Vector3(basePosition.x - .1f, basePosition.y - .1f, basePosition.z), Quaternion.identity);
        gameObject.SetActive(false);
    }
}
