using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Places count primitive spheres evenly over a sphere of radius scaling, as children of this
/// object, coloring them alternately yellow and red.
/// </summary>
public class PointsOnSphere : MonoBehaviour
{
    public float scaling = 10.0f;
    public int count = 16;

    List<GameObject> spheres = new List<GameObject>();

    void Start()
    {
        Vector3[] points = Points(count);
        int i = 0;
        foreach(Vector3 point in points)
        {
            GameObject s = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            s.transform.parent = transform; 
             s.transform.position = scaling * point;
             if(i % 2 != 0 )
             {
                 s.renderer.material.color = Color.red; 
             }
             else
             {
                s.renderer.material.color = Color.yellow;
             }
            spheres.Add(s);
            i++; 
        }		
    }
    
    Vector3[] Points(int n)
    {
        List<Vector3> points = new List<Vector3>();
        // The golden angle, about 2.39996 radians, is added to the longitude for each successive
        // point.
        float inc = Mathf.PI * (3f - Mathf.Sqrt(5f));
        // Splits the y range [-1, 1] into n equal bands, with each point at a band center. With n
        // = 16, off is 0.125 and y runs from -0.9375 to 0.9375.
        float off = 2f / n;
        float x, y, z, r, phi;
        for (int k = 0; k < n; k++)
        {
            y = k * off - 1f + (off / 2f);
            // Radius of the horizontal circle at height y, which keeps each point on the unit
            // sphere.
            r = Mathf.Sqrt(1f - y * y);
            phi = (float)k * inc;
            x = Mathf.Cos(phi) * r;
            z = Mathf.Sin(phi) * r;
            points.Add(new Vector3(x, y, z));
        }
        
        return points.ToArray();
    }
}
