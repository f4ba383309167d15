/*
 * When a collider whose name contains Truck, Car, Buggy or Model enters, adds 40 to
 * CarControlRemote.timerToStop and 10000 to moneyToBuy, then moves this trigger 500 units down z.
 */
using UnityEngine;

[System.Serializable]
public class milestonedone : MonoBehaviour
{
    public milestonedone()
    {
    }
    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.transform.name.Contains("Truck") || col.transform.name.Contains("Car") || col.transform.name.Contains("Buggy") || col.transform.name.Contains("Model"))
        {
            CarControlRemote.timerToStop += 40;
            CarControlRemote.moneyToBuy += 10000;
            transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z-500);
        }
        print("Colider frate " + col.transform.name);
    }
    public virtual void Main()
    {
    }
}
