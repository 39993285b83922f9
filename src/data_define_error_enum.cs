/*
 * Declares an empty data_define_error_enum class that has no members.
 */
using UnityEngine;

public class data_define_error_enum{
}
