/*
 * An empty attribute that takes a type argument; its constructor stores nothing.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute {
    public MonoPInvokeCallbackAttribute( Type type ) { }
}
