/*
 * The looping move of a lift or ball: RopeJarAnimScript in its ismoveto mode, started when the
 * component is enabled.
 */
using UnityEngine;

public class Loopmove : RopeJarAnimScript {
}
