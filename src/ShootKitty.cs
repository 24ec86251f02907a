/*
 * Once StartShoot is called, fires five copies of the "Bullet" object two seconds apart. Each copy
 * starts at this object's position and moves left at four units per second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShootKitty : MonoBehaviour
{
    public GameObject bullet;
    // Start is called before the first frame update
    void Start()
    {
        // The template is looked up by name, so it must be active in the scene at Start.
        bullet = GameObject.Find("Bullet");
        


    }

    public void StartShoot()
    {
        // Each call starts its own coroutine, so a second call runs a parallel volley.
        StartCoroutine(Shooting());
        Debug.Log("Should work right?");
    }

    void Shoot()
    {
        GameObject temp = Instantiate(bullet, transform.position, transform.rotation) as GameObject;
        temp.GetComponent<Rigidbody2D>().velocity = new Vector2(-4, 0);
    }

    IEnumerator Shooting()
    {
        Shoot();
        yield return new WaitForSeconds(2f);
        Shoot();
        yield return new WaitForSeconds(2f);
        Shoot();
        yield return new WaitForSeconds(2f);
        Shoot();
        yield return new WaitForSeconds(2f);
        Shoot();
        yield return new WaitForSeconds(2f);
        Debug.Log("GOGO");
    }
}
