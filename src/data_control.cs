/*
 * Declares an empty data_control class that has no fields or methods.
 */
using UnityEngine;

public class data_control{
}
