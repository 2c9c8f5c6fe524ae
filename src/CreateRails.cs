/*
 * Spawns a set of track pieces the first time something enters this object's trigger, and
 * GlobalVariable.whichpattern picks the set. Update watches the shared boost meter. After it
 * reaches 90 a few times, Update switches the shared pattern to 1 and drops the meter far down.
 * Each pattern-1 spawn adds one to howmanytimes, and the fifth switches the pattern back to 0.
 */
using UnityEngine;

public class CreateRails : MonoBehaviour
{
    public GameObject obj;
    public GameObject box;

    public GameObject obj2;
    public GameObject box2;

    public GameObject obj3;
    public GameObject box3;

    public GameObject obj4;
    public GameObject box4;

    public GameObject obj5;
    public GameObject box5;

    public GameObject obj7;
    public GameObject box7;

    public GameObject obj8;
    public GameObject box8;

    public GameObject obj9;
    public GameObject box9;

    public GameObject obj10;
    public GameObject box10;

    public GameObject box11;

    public GameObject stupidfuckingrail;
    public GameObject stupidfuckingbox;

    int counter;

    /// <summary>
    /// Set on the first trigger entry, so each CreateRails instance spawns its pieces at most once.
    /// </summary>
    int hasbeentrigger = 0;

    bool loop = true;


    void OnTriggerEnter(Collider other)
    {
        if(hasbeentrigger == 0)
        {
            hasbeentrigger = 1;

            if (GlobalVariable.whichpattern == 0)
            {
                Instantiate(obj, box.transform.position, Quaternion.identity);
                Instantiate(obj2, box2.transform.position, Quaternion.identity);
                Instantiate(obj3, box3.transform.position, Quaternion.identity);
                Instantiate(obj4, box4.transform.position, Quaternion.identity);
                Instantiate(obj5, box5.transform.position, Quaternion.identity);
                Instantiate(obj7, box7.transform.position, Quaternion.identity);

            }
            else if (GlobalVariable.whichpattern == 1)
            {
                GlobalVariable.howmanytimes++;
                
                Instantiate(obj8, box8.transform.position, Quaternion.identity);
                Instantiate(obj9, box9.transform.position, Quaternion.identity);
                Instantiate(obj10, box10.transform.position, Quaternion.identity);
                // Pattern 1 reuses the obj5 prefab at box11's position and obj7 at box7's
                // position, next to its own obj8 to obj10.
                Instantiate(obj5, box11.transform.position, Quaternion.identity);
                Instantiate(obj7, box7.transform.position, Quaternion.identity);
                
                hasbeentrigger = 1;
                // howmanytimes is shared by every instance, so the spawn that lifts it to 5 resets
                // the pattern, the count and the meter, and sets the extra flag.
                if (GlobalVariable.howmanytimes > 4)
                {
                    GlobalVariable.whichpattern = 0;
                    GlobalVariable.howmanytimes = 0;
                    GlobalVariable.boostmeterposition = 0;
                    GlobalVariable.fuckthis = 1;
                }
                
                
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Example: counter starts at 0. The first frame at 90 or above makes it 1 and resets the
        // meter to 0. The second such frame makes it 2 and does nothing. The third makes it 3 and
        // switches to pattern 1. Setting counter to -1 makes the next cycle need four such frames.
        if(GlobalVariable.boostmeterposition >= 90)
        {
            counter++;
            if(counter < 2)
            {
                GlobalVariable.boostmeterposition = 0;
            }
            if (counter > 2)
            {
                GlobalVariable.whichpattern = 1;
                counter = -1;
                GlobalVariable.boostmeterposition = -650;
            }
        }
        
    }
}
