internal partial class Module1
{
    /// <summary>
    /// Allocates room for _Count param nodes of 72 bytes each.
    /// </summary>
    internal static unsafe std.bk._Node* zb(uint _Count, int __unnamed001)
    {
        std.bk._Node* result = (std.bk._Node*)@new(_Count * 72u);
        return result;
    }

    /// <summary>
    /// A new node with null links, colored black (1; red is 0) and not yet marked nil. ParamTreeInit
    /// makes it the head by setting its is-nil byte.
    /// </summary>
    internal static unsafe std.bk._Node* xz(std.aq* t)
    {
        std.bk._Node* _Null = null;
        std.bk._Node* _Wherenode = ParamNodeAllocate((std.bw*)((nint)t + 12), 1);
        ParamNodePtrConstruct((std.ch*)((nint)t + 16), ParamNodeLeft(_Wherenode), &_Null);
        ParamNodePtrConstruct((std.ch*)((nint)t + 16), ParamNodeParent(_Wherenode), &_Null);
        ParamNodePtrConstruct((std.ch*)((nint)t + 16), ParamNodeRight(_Wherenode), &_Null);
        *ParamNodeColor(_Wherenode) = 1;
        *ParamNodeIsNil(_Wherenode) = 0;
        std.bk._Node* result = _Wherenode;
        return result;
    }

    /// <summary>
    /// A new node holding a copy of _Val, under _Parg, with both children nil (links to the head).
    /// </summary>
    internal static unsafe std.bk._Node* ParamNodeBuy(std.aq* t, std.bk._Node* _Parg, std.cj* _Val, sbyte _Carg)
    {
        std.bk._Node* _Wherenode = xz(t);
        *ParamNodeLeft(_Wherenode) = *(std.bk._Node**)((nint)t + 24);
        *ParamNodeParent(_Wherenode) = _Parg;
        *ParamNodeRight(_Wherenode) = *(std.bk._Node**)((nint)t + 24);
        amg(ParamPairKey(ParamNodeValue(_Wherenode)), ParamPairKey(_Val));
        amg((std.aa*)((nint)ParamNodeValue(_Wherenode) + 28), (std.aa*)((nint)_Val + 28));
        *ParamNodeColor(_Wherenode) = _Carg;
        std.bk._Node* result = _Wherenode;
        return result;
    }

    /// <summary>
    /// Copies the subtree at _Rootnode, hanging it under _Wherenode, and returns its new root. A nil
    /// _Rootnode gives this tree's head.
    /// </summary>
    internal static unsafe std.bk._Node* wb(std.aq* t, std.bk._Node* _Rootnode, std.bk._Node* _Wherenode)
    {
        std.bk._Node* _Newroot = *(std.bk._Node**)((nint)t + 24);

        if (*ParamNodeIsNil(_Rootnode) == 0)
        {
            _Newroot = ParamNodeBuy(t, _Wherenode, ParamNodeValue(_Rootnode), *ParamNodeColor(_Rootnode));
            *ParamNodeLeft(_Newroot) = wb(t, *ParamNodeLeft(_Rootnode), _Newroot);
            *ParamNodeRight(_Newroot) = wb(t, *ParamNodeRight(_Rootnode), _Newroot);
        }
        std.bk._Node* result = _Newroot;
        return result;
    }

    /// <summary>
    /// Constructs an empty list: its allocators, the _Aux_cont at offset 0 that points back at the
    /// list (iterators adopt that word), and the head.
    /// </summary>
    internal static unsafe std.ap* ParamListInit(std.ap* t)
    {
        ParamAllocatorCreate((std.bo*)((nint)t + 20));
        AuxAllocatorFromParam((std.cl*)((nint)t + 4), (std.bo*)((nint)t + 20));
        ParamNodeAllocatorCreate((std.bw*)((nint)t + 12), (std.bo*)((nint)t + 20));
        ParamNodePtrAllocatorCreate((std.ch*)((nint)t + 16), (std.bo*)((nint)t + 20));
        *(std._Aux_cont**)t = AuxContInit(AuxContAllocate((std.cl*)((nint)t + 4), 1), (std._Container_base_aux*)t);
        ParamTreeInit((std.aq*)t);
        return t;
    }

    internal static unsafe std.aq* ty(std.aq* t, std.aq* x)
    {
        ParamListInit((std.ap*)t);
        ParamTreeCopy(t, x);
        return t;
    }

    /// <summary>
    /// Frees every node and the head, then the _Aux_cont through ParamTraitsDestroy.
    /// </summary>
    internal static unsafe void tx(std.aq* t)
    {
        ParamTreeClear(t);
        ParamNodeDeallocate((std.bw*)((nint)t + 12), *(std.bk._Node**)((nint)t + 24), 1);
        *(std.bk._Node**)((nint)t + 24) = null;
        ParamTraitsDestroy((std.bc*)t);
    }

    internal static unsafe void wl(std.bv* t)
    {
        AuxContDeallocate((std.cl*)((nint)t + 4), *(std._Aux_cont**)t, 1);
    }

    internal static unsafe std.em* ahm(std.aq* t, std.em* x, std.aa* _Keyval)
    {
        ParamTreeLowerBound(t, (std.aq.iterator*)x, _Keyval);
        ParamTreeUpperBound(t, (std.aq.iterator*)((nint)x + 8), _Keyval);
        return x;
    }

    internal static unsafe std.en* ahm(std.aq* t, std.en* x, std.aa* _Keyval)
    {
        ParamTreeLowerBound(t, (std.aq.const_iterator*)x, _Keyval);
        ParamTreeUpperBound(t, (std.aq.const_iterator*)((nint)x + 8), _Keyval);
        return x;
    }

    /// <summary>
    /// Inserts a copy of _Val, using _Where as a hint: a value that fits just before _Where goes
    /// there; otherwise the search starts from the root and a new key goes after its equals.
    /// </summary>
    internal static unsafe std.aq.iterator* ahl(std.aq* t, std.aq.iterator* x, std.aq.const_iterator _Where, std.cj* _Val)
    {
        std.aq.const_iterator _Begin, _End, _Next;
        std.bk._Node* _Wherenode = ParamConstIteratorNode(&_Where);
        std.aa* _Key = ParamPairKey(_Val);
        std.au* _Comp = (std.au*)((nint)t + 8);

        if (ParamTreeSize(t) == 0) {
            return ParamTreeInsertAt(t, x, true, *(std.bk._Node**)((nint)t + 24), _Val);
        }
        if (ParamConstIteratorEquals(&_Where, ParamTreeBegin(t, &_Begin)))
        {
            if (!ParamKeyLess(_Comp, ParamNodeKey(_Wherenode), _Key)) {
                return ParamTreeInsertAt(t, x, true, _Wherenode, _Val);
            }
        }
        else if (ParamConstIteratorEquals(&_Where, ParamTreeEnd(t, &_End)))
        {
            if (!ParamKeyLess(_Comp, _Key, ParamNodeKey(*ParamTreeRightmost(t)))) {
                return ParamTreeInsertAt(t, x, false, *ParamTreeRightmost(t), _Val);
            }
        }
        else
        {
            _Next = _Where;
            std.bk._Node* _Prevnode = ParamConstIteratorNode(ParamConstIteratorDecrement(&_Next));

            // The value lies between the node before _Where and _Where: it goes under whichever
            // of the two has a free side there.
            if (!ParamKeyLess(_Comp, ParamNodeKey(_Wherenode), _Key) && !ParamKeyLess(_Comp, _Key, ParamNodeKey(_Prevnode)))
            {
                if (*ParamNodeIsNil(*ParamNodeRight(_Prevnode)) != 0) {
                    return ParamTreeInsertAt(t, x, false, _Prevnode, _Val);
                }
                return ParamTreeInsertAt(t, x, true, _Wherenode, _Val);
            }
        }

        std.bk._Node* _Trynode = *ParamTreeRoot(t);
        bool _Addleft = true;
        _Wherenode = *(std.bk._Node**)((nint)t + 24);

        while (*ParamNodeIsNil(_Trynode) == 0)
        {
            _Wherenode = _Trynode;
            _Addleft = ParamKeyLess(_Comp, _Key, ParamNodeKey(_Trynode));
            _Trynode = _Addleft ? *ParamNodeLeft(_Trynode) : *ParamNodeRight(_Trynode);
        }
        return ParamTreeInsertAt(t, x, _Addleft, _Wherenode, _Val);
    }

    /// <summary>
    /// Links a new red node as the left or right child of _Wherenode (the root when that is the
    /// head), keeps leftmost, rightmost and size, and restores the red-black rules: the root is
    /// black and no red node has a red child.
    /// </summary>
    internal static unsafe std.aq.iterator* ParamTreeInsertAt(std.aq* t, std.aq.iterator* x, bool _Addleft, std.bk._Node* _Wherenode, std.cj* _Val)
    {
        if (ParamTreeMaxSize(t) - 1u <= ParamTreeSize(t)) {
            throw new System.InvalidOperationException("map/set<T> too long");
        }
        std.bk._Node* _Newnode = ParamNodeBuy(t, _Wherenode, _Val, 0);
        *(int*)((nint)t + 28) = *(int*)((nint)t + 28) + 1;

        if (_Wherenode == *(std.bk._Node**)((nint)t + 24))
        {
            *ParamTreeRoot(t) = _Newnode;
            *ParamTreeLeftmost(t) = _Newnode;
            *ParamTreeRightmost(t) = _Newnode;
        }
        else if (_Addleft)
        {
            *ParamNodeLeft(_Wherenode) = _Newnode;
            if (_Wherenode == *ParamTreeLeftmost(t)) {
                *ParamTreeLeftmost(t) = _Newnode;
            }
        }
        else
        {
            *ParamNodeRight(_Wherenode) = _Newnode;
            if (_Wherenode == *ParamTreeRightmost(t)) {
                *ParamTreeRightmost(t) = _Newnode;
            }
        }

        // The head is black, so the walk stops below the root.
        for (std.bk._Node* _Pnode = _Newnode; *ParamNodeColor(*ParamNodeParent(_Pnode)) == 0; )
        {
            std.bk._Node* _Parent = *ParamNodeParent(_Pnode);
            std.bk._Node* _Grandparent = *ParamNodeParent(_Parent);
            bool _Parentleft = _Parent == *ParamNodeLeft(_Grandparent);
            std.bk._Node* _Uncle = _Parentleft ? *ParamNodeRight(_Grandparent) : *ParamNodeLeft(_Grandparent);

            if (*ParamNodeColor(_Uncle) == 0)
            {
                *ParamNodeColor(_Parent) = 1;
                *ParamNodeColor(_Uncle) = 1;
                *ParamNodeColor(_Grandparent) = 0;
                _Pnode = _Grandparent;
            }
            else
            {
                if (_Parentleft && _Pnode == *ParamNodeRight(_Parent)) {
                    _Pnode = _Parent;
                    ParamTreeRotateLeft(t, _Pnode);
                } else if (!_Parentleft && _Pnode == *ParamNodeLeft(_Parent)) {
                    _Pnode = _Parent;
                    ParamTreeRotateRight(t, _Pnode);
                }
                *ParamNodeColor(*ParamNodeParent(_Pnode)) = 1;
                *ParamNodeColor(_Grandparent) = 0;

                if (_Parentleft) {
                    ParamTreeRotateRight(t, _Grandparent);
                } else {
                    ParamTreeRotateLeft(t, _Grandparent);
                }
            }
        }
        *ParamNodeColor(*ParamTreeRoot(t)) = 1;
        ParamIteratorInit(x, _Newnode, t);
        return x;
    }

    /// <summary>
    /// Destroys both strings of a param value, the second first.
    /// </summary>
    internal static unsafe void yn(std.cj* t)
    {
        amh((std.aa*)((nint)t + 28));
        amh((std.aa*)t);
    }

    /// <summary>
    /// Allocates room for _Count device nodes of 48 bytes each.
    /// </summary>
    internal static unsafe std.bl._Node* ze(uint _Count, int __unnamed001)
    {
        std.bl._Node* result = (std.bl._Node*)@new(_Count * 48u);
        return result;
    }

    /// <summary>
    /// A new node with null links, colored black (1; red is 0) and not yet marked nil. DeviceTreeInit
    /// makes it the head by setting its is-nil byte.
    /// </summary>
    internal static unsafe std.bl._Node* yc(std.at* t)
    {
        std.bl._Node* _Null = null;
        std.bl._Node* _Wherenode = DeviceNodeAllocate((std.cg*)((nint)t + 12), 1);
        DeviceNodePtrConstruct((std.ci*)((nint)t + 16), DeviceNodeLeft(_Wherenode), &_Null);
        DeviceNodePtrConstruct((std.ci*)((nint)t + 16), DeviceNodeParent(_Wherenode), &_Null);
        DeviceNodePtrConstruct((std.ci*)((nint)t + 16), DeviceNodeRight(_Wherenode), &_Null);
        *DeviceNodeColor(_Wherenode) = 1;
        *DeviceNodeIsNil(_Wherenode) = 0;
        std.bl._Node* result = _Wherenode;
        return result;
    }

    /// <summary>
    /// A new node holding a copy of _Val, under _Parg, with both children nil (links to the head).
    /// </summary>
    internal static unsafe std.bl._Node* DeviceNodeBuy(std.at* t, std.bl._Node* _Parg, std.ck* _Val, sbyte _Carg)
    {
        std.bl._Node* _Wherenode = yc(t);
        *DeviceNodeLeft(_Wherenode) = *(std.bl._Node**)((nint)t + 24);
        *DeviceNodeParent(_Wherenode) = _Parg;
        *DeviceNodeRight(_Wherenode) = *(std.bl._Node**)((nint)t + 24);
        DevicePairCopy(DeviceNodeValue(_Wherenode), _Val);
        *DeviceNodeColor(_Wherenode) = _Carg;
        std.bl._Node* result = _Wherenode;
        return result;
    }

    /// <summary>
    /// Copies the subtree at _Rootnode, hanging it under _Wherenode, and returns its new root. A nil
    /// _Rootnode gives this tree's head.
    /// </summary>
    internal static unsafe std.bl._Node* xa(std.at* t, std.bl._Node* _Rootnode, std.bl._Node* _Wherenode)
    {
        std.bl._Node* _Newroot = *(std.bl._Node**)((nint)t + 24);

        if (*DeviceNodeIsNil(_Rootnode) == 0)
        {
            _Newroot = DeviceNodeBuy(t, _Wherenode, DeviceNodeValue(_Rootnode), *DeviceNodeColor(_Rootnode));
            *DeviceNodeLeft(_Newroot) = xa(t, *DeviceNodeLeft(_Rootnode), _Newroot);
            *DeviceNodeRight(_Newroot) = xa(t, *DeviceNodeRight(_Rootnode), _Newroot);
        }
        std.bl._Node* result = _Newroot;
        return result;
    }

    /// <summary>
    /// Constructs an empty list: its allocators, the _Aux_cont at offset 0 that points back at the
    /// list (iterators adopt that word), and the head.
    /// </summary>
    internal static unsafe std.ar* DeviceListInit(std.ar* t)
    {
        DeviceAllocatorCreate((std.bx*)((nint)t + 20));
        AuxAllocatorFromDevice((std.cl*)((nint)t + 4), (std.bx*)((nint)t + 20));
        DeviceNodeAllocatorCreate((std.cg*)((nint)t + 12), (std.bx*)((nint)t + 20));
        DeviceNodePtrAllocatorCreate((std.ci*)((nint)t + 16), (std.bx*)((nint)t + 20));
        *(std._Aux_cont**)t = AuxContInit(AuxContAllocate((std.cl*)((nint)t + 4), 1), (std._Container_base_aux*)t);
        DeviceTreeInit((std.at*)t);
        return t;
    }

    internal static unsafe std.at* uo(std.at* t, std.at* x)
    {
        DeviceListInit((std.ar*)t);
        DeviceTreeCopy(t, x);
        return t;
    }

    /// <summary>
    /// Frees every node and the head, then the _Aux_cont through DeviceTraitsDestroy.
    /// </summary>
    internal static unsafe void un(std.at* t)
    {
        DeviceTreeClear(t);
        DeviceNodeDeallocate((std.cg*)((nint)t + 12), *(std.bl._Node**)((nint)t + 24), 1);
        *(std.bl._Node**)((nint)t + 24) = null;
        DeviceTraitsDestroy((std.be*)t);
    }

    internal static unsafe void xk(std.cf* t)
    {
        AuxContDeallocate((std.cl*)((nint)t + 4), *(std._Aux_cont**)t, 1);
    }

    internal static unsafe std.eo* ahu(std.at* t, std.eo* x, OIS.Type* _Keyval)
    {
        DeviceTreeLowerBound(t, (std.at.iterator*)x, _Keyval);
        DeviceTreeUpperBound(t, (std.at.iterator*)((nint)x + 8), _Keyval);
        return x;
    }

    internal static unsafe std.ep* ahu(std.at* t, std.ep* x, OIS.Type* _Keyval)
    {
        DeviceTreeLowerBound(t, (std.at.const_iterator*)x, _Keyval);
        DeviceTreeUpperBound(t, (std.at.const_iterator*)((nint)x + 8), _Keyval);
        return x;
    }

    /// <summary>
    /// Inserts a copy of _Val, using _Where as a hint: a value that fits just before _Where goes
    /// there; otherwise the search starts from the root and a new key goes after its equals.
    /// </summary>
    internal static unsafe std.at.iterator* aht(std.at* t, std.at.iterator* x, std.at.const_iterator _Where, std.ck* _Val)
    {
        std.at.const_iterator _Begin, _End, _Next;
        std.bl._Node* _Wherenode = DeviceConstIteratorNode(&_Where);
        OIS.Type* _Key = DevicePairKey(_Val);
        std.av* _Comp = (std.av*)((nint)t + 8);

        if (DeviceTreeSize(t) == 0) {
            return DeviceTreeInsertAt(t, x, true, *(std.bl._Node**)((nint)t + 24), _Val);
        }
        if (DeviceConstIteratorEquals(&_Where, DeviceTreeBegin(t, &_Begin)))
        {
            if (!DeviceKeyLess(_Comp, DeviceNodeKey(_Wherenode), _Key)) {
                return DeviceTreeInsertAt(t, x, true, _Wherenode, _Val);
            }
        }
        else if (DeviceConstIteratorEquals(&_Where, DeviceTreeEnd(t, &_End)))
        {
            if (!DeviceKeyLess(_Comp, _Key, DeviceNodeKey(*DeviceTreeRightmost(t)))) {
                return DeviceTreeInsertAt(t, x, false, *DeviceTreeRightmost(t), _Val);
            }
        }
        else
        {
            _Next = _Where;
            std.bl._Node* _Prevnode = DeviceConstIteratorNode(DeviceConstIteratorDecrement(&_Next));

            // The value lies between the node before _Where and _Where: it goes under whichever
            // of the two has a free side there.
            if (!DeviceKeyLess(_Comp, DeviceNodeKey(_Wherenode), _Key) && !DeviceKeyLess(_Comp, _Key, DeviceNodeKey(_Prevnode)))
            {
                if (*DeviceNodeIsNil(*DeviceNodeRight(_Prevnode)) != 0) {
                    return DeviceTreeInsertAt(t, x, false, _Prevnode, _Val);
                }
                return DeviceTreeInsertAt(t, x, true, _Wherenode, _Val);
            }
        }

        std.bl._Node* _Trynode = *DeviceTreeRoot(t);
        bool _Addleft = true;
        _Wherenode = *(std.bl._Node**)((nint)t + 24);

        while (*DeviceNodeIsNil(_Trynode) == 0)
        {
            _Wherenode = _Trynode;
            _Addleft = DeviceKeyLess(_Comp, _Key, DeviceNodeKey(_Trynode));
            _Trynode = _Addleft ? *DeviceNodeLeft(_Trynode) : *DeviceNodeRight(_Trynode);
        }
        return DeviceTreeInsertAt(t, x, _Addleft, _Wherenode, _Val);
    }

    /// <summary>
    /// Links a new red node as the left or right child of _Wherenode (the root when that is the
    /// head), keeps leftmost, rightmost and size, and restores the red-black rules: the root is
    /// black and no red node has a red child.
    /// </summary>
    internal static unsafe std.at.iterator* DeviceTreeInsertAt(std.at* t, std.at.iterator* x, bool _Addleft, std.bl._Node* _Wherenode, std.ck* _Val)
    {
        if (DeviceTreeMaxSize(t) - 1u <= DeviceTreeSize(t)) {
            throw new System.InvalidOperationException("map/set<T> too long");
        }
        std.bl._Node* _Newnode = DeviceNodeBuy(t, _Wherenode, _Val, 0);
        *(int*)((nint)t + 28) = *(int*)((nint)t + 28) + 1;

        if (_Wherenode == *(std.bl._Node**)((nint)t + 24))
        {
            *DeviceTreeRoot(t) = _Newnode;
            *DeviceTreeLeftmost(t) = _Newnode;
            *DeviceTreeRightmost(t) = _Newnode;
        }
        else if (_Addleft)
        {
            *DeviceNodeLeft(_Wherenode) = _Newnode;
            if (_Wherenode == *DeviceTreeLeftmost(t)) {
                *DeviceTreeLeftmost(t) = _Newnode;
            }
        }
        else
        {
            *DeviceNodeRight(_Wherenode) = _Newnode;
            if (_Wherenode == *DeviceTreeRightmost(t)) {
                *DeviceTreeRightmost(t) = _Newnode;
            }
        }

        // The head is black, so the walk stops below the root.
        for (std.bl._Node* _Pnode = _Newnode; *DeviceNodeColor(*DeviceNodeParent(_Pnode)) == 0; )
        {
            std.bl._Node* _Parent = *DeviceNodeParent(_Pnode);
            std.bl._Node* _Grandparent = *DeviceNodeParent(_Parent);
            bool _Parentleft = _Parent == *DeviceNodeLeft(_Grandparent);
            std.bl._Node* _Uncle = _Parentleft ? *DeviceNodeRight(_Grandparent) : *DeviceNodeLeft(_Grandparent);

            if (*DeviceNodeColor(_Uncle) == 0)
            {
                *DeviceNodeColor(_Parent) = 1;
                *DeviceNodeColor(_Uncle) = 1;
                *DeviceNodeColor(_Grandparent) = 0;
                _Pnode = _Grandparent;
            }
            else
            {
                if (_Parentleft && _Pnode == *DeviceNodeRight(_Parent)) {
                    _Pnode = _Parent;
                    DeviceTreeRotateLeft(t, _Pnode);
                } else if (!_Parentleft && _Pnode == *DeviceNodeLeft(_Parent)) {
                    _Pnode = _Parent;
                    DeviceTreeRotateRight(t, _Pnode);
                }
                *DeviceNodeColor(*DeviceNodeParent(_Pnode)) = 1;
                *DeviceNodeColor(_Grandparent) = 0;

                if (_Parentleft) {
                    DeviceTreeRotateRight(t, _Grandparent);
                } else {
                    DeviceTreeRotateLeft(t, _Grandparent);
                }
            }
        }
        *DeviceNodeColor(*DeviceTreeRoot(t)) = 1;
        DeviceIteratorInit(x, _Newnode, t);
        return x;
    }

    /// <summary>
    /// Allocates room for _Count effect nodes of 24 bytes each.
    /// </summary>
    internal static unsafe std.dd._Node* adg(uint _Count, int __unnamed001)
    {
        std.dd._Node* result = (std.dd._Node*)@new(_Count * 24u);
        return result;
    }

    /// <summary>
    /// A new node with null links, colored black (1; red is 0) and not yet marked nil. EffectTreeInit
    /// makes it the head by setting its is-nil byte.
    /// </summary>
    internal static unsafe std.dd._Node* aca(std.f* t)
    {
        std.dd._Node* _Null = null;
        std.dd._Node* _Wherenode = EffectNodeAllocate((std.dq*)((nint)t + 12), 1);
        EffectNodePtrConstruct((std.dr*)((nint)t + 16), EffectNodeLeft(_Wherenode), &_Null);
        EffectNodePtrConstruct((std.dr*)((nint)t + 16), EffectNodeParent(_Wherenode), &_Null);
        EffectNodePtrConstruct((std.dr*)((nint)t + 16), EffectNodeRight(_Wherenode), &_Null);
        *EffectNodeColor(_Wherenode) = 1;
        *EffectNodeIsNil(_Wherenode) = 0;
        std.dd._Node* result = _Wherenode;
        return result;
    }

    /// <summary>
    /// A new node holding a copy of _Val, under _Parg, with both children nil (links to the head).
    /// </summary>
    internal static unsafe std.dd._Node* EffectNodeBuy(std.f* t, std.dd._Node* _Parg, std.db* _Val, sbyte _Carg)
    {
        std.dd._Node* _Wherenode = aca(t);
        *EffectNodeLeft(_Wherenode) = *(std.dd._Node**)((nint)t + 24);
        *EffectNodeParent(_Wherenode) = _Parg;
        *EffectNodeRight(_Wherenode) = *(std.dd._Node**)((nint)t + 24);
        EffectValueFromPair(EffectNodeValue(_Wherenode), (std.dc*)_Val);
        *EffectNodeColor(_Wherenode) = _Carg;
        std.dd._Node* result = _Wherenode;
        return result;
    }

    /// <summary>
    /// Copies the subtree at _Rootnode, hanging it under _Wherenode, and returns its new root. A nil
    /// _Rootnode gives this tree's head.
    /// </summary>
    internal static unsafe std.dd._Node* abl(std.f* t, std.dd._Node* _Rootnode, std.dd._Node* _Wherenode)
    {
        std.dd._Node* _Newroot = *(std.dd._Node**)((nint)t + 24);

        if (*EffectNodeIsNil(_Rootnode) == 0)
        {
            _Newroot = EffectNodeBuy(t, _Wherenode, EffectNodeValue(_Rootnode), *EffectNodeColor(_Rootnode));
            *EffectNodeLeft(_Newroot) = abl(t, *EffectNodeLeft(_Rootnode), _Newroot);
            *EffectNodeRight(_Newroot) = abl(t, *EffectNodeRight(_Rootnode), _Newroot);
        }
        std.dd._Node* result = _Newroot;
        return result;
    }

    /// <summary>
    /// Constructs an empty list: its allocators, the _Aux_cont at offset 0 that points back at the
    /// list (iterators adopt that word), and the head.
    /// </summary>
    internal static unsafe std.cy* EffectListInit(std.cy* t)
    {
        EffectAllocatorCreate((std.dh*)((nint)t + 20));
        AuxAllocatorFromEffect((std.cl*)((nint)t + 4), (std.dh*)((nint)t + 20));
        EffectNodeAllocatorCreate((std.dq*)((nint)t + 12), (std.dh*)((nint)t + 20));
        EffectNodePtrAllocatorCreate((std.dr*)((nint)t + 16), (std.dh*)((nint)t + 20));
        *(std._Aux_cont**)t = AuxContInit(AuxContAllocate((std.cl*)((nint)t + 4), 1), (std._Container_base_aux*)t);
        EffectTreeInit((std.f*)t);
        return t;
    }

    internal static unsafe std.f* aaq(std.f* t, std.f* x)
    {
        EffectListInit((std.cy*)t);
        EffectTreeCopy(t, x);
        return t;
    }

    /// <summary>
    /// Frees every node and the head, then the _Aux_cont through EffectTraitsDestroy.
    /// </summary>
    internal static unsafe void aes(std.f* t)
    {
        EffectTreeClear(t);
        EffectNodeDeallocate((std.dq*)((nint)t + 12), *(std.dd._Node**)((nint)t + 24), 1);
        *(std.dd._Node**)((nint)t + 24) = null;
        EffectTraitsDestroy((std.dt*)t);
    }

    internal static unsafe void adm(std.dp* t)
    {
        AuxContDeallocate((std.cl*)((nint)t + 4), *(std._Aux_cont**)t, 1);
    }

    internal static unsafe std.de* abz(std.f* t, std.de* x, OIS.Effect.EForce* _Keyval)
    {
        EffectTreeLowerBound(t, (std.f.iterator*)x, _Keyval);
        EffectTreeUpperBound(t, (std.f.iterator*)((nint)x + 8), _Keyval);
        return x;
    }

    internal static unsafe std.df* abz(std.f* t, std.df* x, OIS.Effect.EForce* _Keyval)
    {
        EffectTreeLowerBound(t, (std.f.const_iterator*)x, _Keyval);
        EffectTreeUpperBound(t, (std.f.const_iterator*)((nint)x + 8), _Keyval);
        return x;
    }

    internal static unsafe std._Aux_cont* zn(uint _Count, int __unnamed001)
    {
        std._Aux_cont* result = (std._Aux_cont*)@new(_Count * 4u);
        return result;
    }

    /// <summary>
    /// The container an iterator belongs to: its word is the container's _Aux_cont, which points
    /// back at the container. An iterator with no container word gives null.
    /// </summary>
    internal static unsafe std._Container_base_aux* acr(std._Iterator_base_aux* t)
    {
        std._Container_base_aux* result;
        if (*(int*)t == 0) {
            result = null;
        } else {
            result = AuxContContainer(*(std._Aux_cont**)t);
        }
        return result;
    }

    /// <summary>
    /// The first word of the bool vector a bit iterator belongs to: the word vector sits at offset
    /// 12 of the bool vector, and its first pointer at offset 12 of that.
    /// </summary>
    internal static unsafe uint* afk(std.dz* t)
    {
        uint* result = *(uint**)((nint)acr((std._Iterator_base_aux*)t) + 24);
        return result;
    }

    /// <summary>
    /// ForceEffect holds nothing to release.
    /// </summary>
    internal static unsafe void sz(OIS.ForceEffect* t)
    {

    }
}
