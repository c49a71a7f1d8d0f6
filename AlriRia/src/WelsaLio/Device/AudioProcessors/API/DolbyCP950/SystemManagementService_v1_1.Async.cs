/*
 * Lists macros on a remote service through a client proxy, as a blocking call or as a Begin/End
 * asynchronous pair, and gives thread-safe subscribe and unsubscribe accessors to a set of
 * completion events. Each public listMacros method wraps its argument in a listMacrosRequest1. It
 * then casts this to the service interface to reach the explicit implementation, which forwards to
 * base.Channel, the proxy that ClientBase builds. The public methods unwrap listMacrosResponse1
 * from the reply, so callers never see the wrapper types. OnBegin and OnEnd adapt those typed
 * calls to an object-array shape. Event subscriptions use a compare-and-exchange loop, so
 * concurrent subscribers do not overwrite one another.
 */
namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950 {
    
    
    public partial class SystemManagementService_v1_1Client : System.ServiceModel.ClientBase<SystemManagementService_v1_1>, SystemManagementService_v1_1 {
        /// <summary>
        /// Explicit implementation of the wrapped form. The Advanced editor-browsable state keeps
        /// it out of default IntelliSense listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        listMacrosResponse SystemManagementService_v1_1.listMacros(listMacrosRequest1 request) {
            return base.Channel.listMacros(request);
        }

        /// <summary>
        /// The cast to the interface is required because the explicit member is visible only
        /// through the interface type, not through a class reference.
        /// </summary>
        public macro[] listMacros(listMacrosRequest listMacrosRequest) {
            listMacrosRequest1 inValue = new listMacrosRequest1();
            inValue.listMacrosRequest = listMacrosRequest;
            listMacrosResponse retVal = ((SystemManagementService_v1_1)(this)).listMacros(inValue);
            return retVal.listMacrosResponse1;
        }

        /// <summary>
        /// Starts the call on the channel and returns at once. The callback runs when the operation
        /// finishes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginlistMacros(listMacrosRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginlistMacros(request, callback, asyncState);
        }

        /// <summary>
        /// Wraps the request the same way as the blocking overload. The returned IAsyncResult must
        /// later be passed to EndlistMacros to collect the macros.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginlistMacros(listMacrosRequest listMacrosRequest, System.AsyncCallback callback, object asyncState) {
            listMacrosRequest1 inValue = new listMacrosRequest1();
            inValue.listMacrosRequest = listMacrosRequest;
            return ((SystemManagementService_v1_1)(this)).BeginlistMacros(inValue, callback, asyncState);
        }

        /// <summary>
        /// Any fault or communication error from the call surfaces here, not in the Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        listMacrosResponse SystemManagementService_v1_1.EndlistMacros(System.IAsyncResult result) {
            return base.Channel.EndlistMacros(result);
        }

        /// <summary>
        /// Finishes the call started by BeginlistMacros and unwraps the macro array from the
        /// response wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public macro[] EndlistMacros(System.IAsyncResult result) {
            listMacrosResponse retVal = ((SystemManagementService_v1_1)(this)).EndlistMacros(result);
            return retVal.listMacrosResponse1;
        }

        /// <summary>
        /// Expects inValues[0] to hold a listMacrosRequest. A different type throws an
        /// InvalidCastException, and an empty array throws an IndexOutOfRangeException.
        /// </summary>
        private System.IAsyncResult OnBeginlistMacros(object[] inValues, System.AsyncCallback callback, object asyncState) {
            listMacrosRequest inValueObj = ((listMacrosRequest)(inValues[0]));
            return BeginlistMacros(inValueObj, callback, asyncState);
        }

        /// <summary>
        /// Returns the single result as a one-element array, mirroring the array shape that
        /// OnBeginlistMacros reads its input from.
        /// </summary>
        private object[] OnEndlistMacros(System.IAsyncResult result) {
            macro[] retVal = this.EndlistMacros(result);
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// Lock-free subscribe. It reads the field, builds a combined delegate, and stores it only
        /// if the field still holds the delegate it started from. If another thread changed the
        /// field in between, CompareExchange returns that newer value and the loop retries.
        /// Example: the field holds A, this thread adds B, but another thread has just stored A+C.
        /// The exchange fails and returns A+C, and the next pass stores A+C+B.
        /// </summary>
        private static void AddHandler<TEventArgs>(ref System.EventHandler<TEventArgs> field, System.EventHandler<TEventArgs> value) {
            System.EventHandler<TEventArgs> current = field;
            System.EventHandler<TEventArgs> original;
            do {
                original = current;
                // Combine with a null original yields value alone, so the first subscriber needs
                // no special case.
                System.EventHandler<TEventArgs> combined = (System.EventHandler<TEventArgs>)System.Delegate.Combine(original, value);
                current = System.Threading.Interlocked.CompareExchange(ref field, combined, original);
            } while (current != original);
        }

        /// <summary>
        /// Same retry loop as AddHandler. Delegate.Remove takes off the last occurrence of value
        /// and returns the original unchanged if value is absent. Removing the only handler leaves
        /// the field null.
        /// </summary>
        private static void RemoveHandler<TEventArgs>(ref System.EventHandler<TEventArgs> field, System.EventHandler<TEventArgs> value) {
            System.EventHandler<TEventArgs> current = field;
            System.EventHandler<TEventArgs> original;
            do {
                original = current;
                System.EventHandler<TEventArgs> remaining = (System.EventHandler<TEventArgs>)System.Delegate.Remove(original, value);
                current = System.Threading.Interlocked.CompareExchange(ref field, remaining, original);
            } while (current != original);
        }
        
        /// <summary>
        /// Custom add and remove accessors route every subscription through the
        /// compare-and-exchange helpers instead of the compiler-generated accessors.
        /// </summary>
        public event System.EventHandler<isDolbyAtmosEnabledCompletedEventArgs> isDolbyAtmosEnabledCompleted {
            add { AddHandler(ref isDolbyAtmosEnabledHandler, value); }
            remove { RemoveHandler(ref isDolbyAtmosEnabledHandler, value); }
        }
        
        /// <summary>
        /// The backing field is passed by ref, so the exchange updates the field itself rather than
        /// a local copy.
        /// </summary>
        public event System.EventHandler<getSiteInfoCompletedEventArgs> getSiteInfoCompleted {
            add { AddHandler(ref getSiteInfoHandler, value); }
            remove { RemoveHandler(ref getSiteInfoHandler, value); }
        }
        
        public event System.EventHandler<winkCompletedEventArgs> winkCompleted {
            add { AddHandler(ref winkHandler, value); }
            remove { RemoveHandler(ref winkHandler, value); }
        }
        
        public event System.EventHandler<getMeterIndicatorValueCompletedEventArgs> getMeterIndicatorValueCompleted {
            add { AddHandler(ref getMeterIndicatorValueHandler, value); }
            remove { RemoveHandler(ref getMeterIndicatorValueHandler, value); }
        }
        
        public event System.EventHandler<isForcePcmControlEnabledCompletedEventArgs> isForcePcmControlEnabledCompleted {
            add { AddHandler(ref isForcePcmControlEnabledHandler, value); }
            remove { RemoveHandler(ref isForcePcmControlEnabledHandler, value); }
        }
        
        public event System.EventHandler<forcePcmControlCompletedEventArgs> forcePcmControlCompleted {
            add { AddHandler(ref forcePcmControlHandler, value); }
            remove { RemoveHandler(ref forcePcmControlHandler, value); }
        }
        
        public event System.EventHandler<performSystemUpgradeCompletedEventArgs1> performSystemUpgradeCompleted {
            add { AddHandler(ref performSystemUpgradeHandler, value); }
            remove { RemoveHandler(ref performSystemUpgradeHandler, value); }
        }
        
        public event System.EventHandler<getCertificateCompletedEventArgs> getCertificateCompleted {
            add { AddHandler(ref getCertificateHandler, value); }
            remove { RemoveHandler(ref getCertificateHandler, value); }
        }
        
        public event System.EventHandler<getSystemVersionsCompletedEventArgs> getSystemVersionsCompleted {
            add { AddHandler(ref getSystemVersionsHandler, value); }
            remove { RemoveHandler(ref getSystemVersionsHandler, value); }
        }
        
        public event System.EventHandler<getSerialNumberCompletedEventArgs> getSerialNumberCompleted {
            add { AddHandler(ref getSerialNumberHandler, value); }
            remove { RemoveHandler(ref getSerialNumberHandler, value); }
        }
        
        public event System.EventHandler<setWayParamsCompletedEventArgs> setWayParamsCompleted {
            add { AddHandler(ref setWayParamsHandler, value); }
            remove { RemoveHandler(ref setWayParamsHandler, value); }
        }
        
        public event System.EventHandler<getWayParamsCompletedEventArgs> getWayParamsCompleted {
            add { AddHandler(ref getWayParamsHandler, value); }
            remove { RemoveHandler(ref getWayParamsHandler, value); }
        }
        
        public event System.EventHandler<getWayFiltersCompletedEventArgs> getWayFiltersCompleted {
            add { AddHandler(ref getWayFiltersHandler, value); }
            remove { RemoveHandler(ref getWayFiltersHandler, value); }
        }
        
        public event System.EventHandler<setWayFilterCompletedEventArgs> setWayFilterCompleted {
            add { AddHandler(ref setWayFilterHandler, value); }
            remove { RemoveHandler(ref setWayFilterHandler, value); }
        }
        
        public event System.EventHandler<deleteWayFilterCompletedEventArgs> deleteWayFilterCompleted {
            add { AddHandler(ref deleteWayFilterHandler, value); }
            remove { RemoveHandler(ref deleteWayFilterHandler, value); }
        }
        
        public event System.EventHandler<getWayCountCompletedEventArgs> getWayCountCompleted {
            add { AddHandler(ref getWayCountHandler, value); }
            remove { RemoveHandler(ref getWayCountHandler, value); }
        }
        
        public event System.EventHandler<getHotButtonAssignmentsCompletedEventArgs> getHotButtonAssignmentsCompleted {
            add { AddHandler(ref getHotButtonAssignmentsHandler, value); }
            remove { RemoveHandler(ref getHotButtonAssignmentsHandler, value); }
        }
        
        public event System.EventHandler<getBitstreamInfoCompletedEventArgs> getBitstreamInfoCompleted {
            add { AddHandler(ref getBitstreamInfoHandler, value); }
            remove { RemoveHandler(ref getBitstreamInfoHandler, value); }
        }
        
        /// <summary>
        /// Subscribing the same handler twice stores it twice, so it runs twice. One removal takes
        /// off only one of the copies.
        /// </summary>
        public event System.EventHandler<getInstalledEnablementsCompletedEventArgs> getInstalledEnablementsCompleted {
            add { AddHandler(ref getInstalledEnablementsHandler, value); }
            remove { RemoveHandler(ref getInstalledEnablementsHandler, value); }
        }
    }
}
