/*
 * Maps positions between native playfield coordinates and a generic cell grid by shifting by half
 * the field size and scaling by per-axis ratios. A private helper adds up a per-vehicle weighted
 * value.
 */
using Extensions;
using UnityEngine;

public class Test2 : MonoBehaviour
{
    public static float NATIVE_TO_GENERIC_RATIO_WIDTH = 1.335f;
    public static float NATIVE_TO_GENERIC_RATIO_HEIGHT = 1.727f;
    public static float NATIVE_FIELD_WIDTH_HALF = 13.36f;
    public static float NATIVE_FIELD_HEIGHT_HALF = 12.95f;
    public static float TOWER_Z_LOC = 2;
    public static float ENEMY_Z_LOC = 2;
    public static float ENEMY_AIR_Z_LOC = -2;

    // Use this for initialization
    void Start()
    {}

    public Vector2 ConvertFromNativeToGeneric(Vector2 nativeVector)
    {
        Vector2 generic = new Vector2();
        // Example: native x 0 gives 13.36 / 1.335 ≈ 10.01, which rounds to 10.
        generic.x = (nativeVector.x + NATIVE_FIELD_WIDTH_HALF) / NATIVE_TO_GENERIC_RATIO_WIDTH;
        generic.y = (nativeVector.y + NATIVE_FIELD_HEIGHT_HALF) / NATIVE_TO_GENERIC_RATIO_HEIGHT;
        // The y value is shifted down one cell before rounding, so native y 0 gives 12.95 / 1.727
        // ≈ 7.499, then 6.499, which rounds to 6.
        float rawY = generic.y;
        rawY--;
        Debug.Log("y:"+rawY);
        generic.x = Mathf.Round(generic.x);
        generic.y = Mathf.Round(rawY);
        Debug.Log("flr:" + generic.y);
        return generic;
    }

    public Vector2 ConvertFromGenericToNative(Vector2 genericVector)
    {
        Vector2 nativeV = new Vector2();
        // Reverses the scaling without the one-cell y shift, so generic (10, 6) maps to native
        // (-0.01, -2.59).
        nativeV.x = genericVector.x * NATIVE_TO_GENERIC_RATIO_WIDTH - NATIVE_FIELD_WIDTH_HALF;
        nativeV.y = genericVector.y * NATIVE_TO_GENERIC_RATIO_HEIGHT - NATIVE_FIELD_HEIGHT_HALF;
        return nativeV;
    }

    // Update is called once per frame
    void Update()
    {}

    public bool IsTriggerCalculation = true;
    bool once;

    float strengthFactor = 2.0f; // For 3 Vehicles
    float depreciationComponent = 0.4f;

    /// <summary>
    /// Adds value once per vehicle, weighted by a factor that starts at strengthFactor and drops by
    /// depreciationComponent per vehicle; value 10 with three vehicles gives weights 2.0, 1.6 and
    /// 1.2, so 48.
    /// </summary>
    private float CalculateValue(float value, int numberOfVehicles)
    {
        float retVal = 0;
        float factualValue = 0;
        for (int i = 0; i < numberOfVehicles; i++)
        {
            factualValue = (strengthFactor - (i * depreciationComponent));
            // Weights reach zero around the sixth vehicle and are clamped so they never go
            // negative; zero or negative vehicle counts return 0.
            if (factualValue < 0)
            {
                factualValue  = 0;   
            }
            retVal += (factualValue * value);
            
        }
        return retVal;
    }
}
