namespace WelsaLio {
    /// <summary>A machine driven over a connection (_IntermittentSend); nothing calls members through it.</summary>
    interface _Machine {
    }
}
