/*
 * Declares one parameterless init method that implementers use to set themselves up.
 */
using strange.extensions.mediation.api;

public interface I_vBase
{
    void init();
}
