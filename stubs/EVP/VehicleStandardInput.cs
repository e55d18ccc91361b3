// Stand-in of the vehicle physics package's input script: only the handbrake input that TruckControls writes.
using UnityEngine;

namespace EVP
{
    public class VehicleStandardInput : MonoBehaviour
    {
        public float handbrakeInput;
    }
}
