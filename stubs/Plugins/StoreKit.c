/* Stand-in for the iOS app's native StoreKit code ("__Internal"), a billing service: it answers
   unpaid. Nothing is bought and nothing is restored, so it never sends a callback; a test may
   send RestoreSuccessfull to the store kit object itself, as Unity's UnitySendMessage would. */
void _purchaseItem(const char *inApp_id) {
}

void _restoreNonConsumableItems(void) {
}
