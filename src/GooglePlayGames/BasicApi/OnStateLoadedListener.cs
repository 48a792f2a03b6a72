namespace GooglePlayGames.BasicApi
{
    /**
     * An interface to specify how to handle the loaded state.
     */
    public interface OnStateLoadedListener
    {
        /**
         * Handles the loaded state of a slot.
         *
         * @param success true if the state was loaded.
         * @param slot the slot who's data is being loaded.
         * @param data the loaded bytes.
         */
        void OnStateLoaded(bool success, int slot, byte[] data);

        /**
         * Is called when a conflict is detected during a save. The return value
         * is what should be attempted to save.
         *
         * @param slot the slot that is being saved.
         * @param localData the data that was attempted to save.
         * @param serverData the data that is currently on the server.
         * @return the data that should be attempted to be saved.
         */
        byte[] OnStateConflict(int slot, byte[] localData, byte[] serverData);

        /**
         * Is called after the state has been saved.
         *
         * @param success true if the save was successful.
         * @param slot the slot that was saved.
         */
        void OnStateSaved(bool success, int slot);
    }
}
