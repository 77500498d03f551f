int WNetCloseEnum(void *h){return 0;}
