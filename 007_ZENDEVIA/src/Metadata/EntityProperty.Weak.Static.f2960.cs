namespace App.Support
{
  internal sealed class Accumulator
  {
    internal static Accumulator Instance;

  }
  internal sealed class Buffer2
  {
    internal static Buffer2 Instance;

  }
  internal sealed class Cursor
  {
    internal static Cursor Instance;

  }
  internal sealed class Dispatcher
  {
    internal static Dispatcher Instance;

  }
  internal sealed class Envelope
  {
    internal static Envelope Instance;

  }
  internal sealed class Formatter
  {
    internal static Formatter Instance;

  }
  internal sealed class Gateway
  {
    internal static Gateway Instance;

  }
  internal sealed class Handler
  {
    internal static Handler Instance;

  }
  internal sealed class Identifier
  {
    internal static Identifier Instance;

  }
  internal sealed class Journal
  {
    internal static Journal Instance;

  }
  internal sealed class Kernel
  {
    internal static Kernel Instance;

  }
  internal sealed class Ledger
  {
    internal static Ledger Instance;

  }
  internal sealed class Mapper
  {
    internal static Mapper Instance;

  }
  internal sealed class Normalizer
  {
    internal static Normalizer Instance;

  }
  internal sealed class Orchestrator
  {
    internal static Orchestrator Instance;

  }
  internal sealed class Parser
  {
    internal static Parser Instance;

  }
  internal sealed class Queue
  {
    internal static Queue Instance;

  }
  internal sealed class Registry
  {
    internal static Registry Instance;

  }
  internal sealed class Scheduler
  {
    internal static Scheduler Instance;

  }
  internal sealed class Tokenizer
  {
    internal static Tokenizer First;
    internal static Tokenizer Second;

  }
  internal sealed class Updater
  {
    internal static Updater Instance;

  }
  internal sealed class Validator
  {
    internal static Validator Instance;

  }
  internal sealed class Writer
  {
    internal static Writer Instance;

  }
  internal sealed class Reader
  {
    internal static Reader Instance;

  }
  internal sealed class Resolver
  {
    internal static Resolver Instance;

  }
  internal sealed class Sorter
  {
    internal static Sorter Instance;

  }
  internal sealed class Tracker
  {
    internal static Tracker First;
    internal static Tracker Second;

  }
  internal sealed class Broker
  {
    internal static Broker Instance;

  }
  internal sealed class Collector
  {
    internal static Collector Instance;

  }
  internal sealed class Decoder
  {
    internal static Decoder Instance;

  }
  internal sealed class Encoder
  {
    internal static Encoder Instance;

  }
  internal sealed class Filter
  {
    internal static Filter Instance;

  }
  internal sealed class Gauge
  {
    internal static Gauge Instance;

  }
  internal sealed class Harvester
  {
    internal static Harvester Instance;

  }
  internal sealed class Indexer
  {
    internal static Indexer Instance;

  }
  internal sealed class Joiner
  {
    internal static Joiner Instance;

  }
  internal sealed class Keeper
  {
    internal static Keeper Instance;

  }
  internal sealed class Linker
  {
    internal static Linker Instance;

  }
  internal sealed class Monitor
  {
    internal static Monitor Instance;

  }
  internal sealed class Notifier
  {
    internal static Notifier Instance;

  }
  internal sealed class Observer
  {
    internal static Observer Instance;

  }
  internal sealed class Packer
  {
    internal static Packer Instance;

  }
  internal sealed class Quoter
  {
    internal static Quoter Instance;

  }
  internal sealed class Router
  {
    internal static Router Instance;

  }
  internal sealed class Selector
  {
    internal static Selector Instance;

  }
  internal sealed class Timer
  {
    internal static Timer Instance;

  }
  internal sealed class Unpacker
  {
    internal static Unpacker Instance;

  }
  internal sealed class Vault
  {
    internal static Vault Instance;

  }
  internal sealed class Walker
  {
    internal static Walker Instance;

  }
  internal sealed class Zipper
  {
    internal static Zipper Instance;

  }
  internal sealed class Aggregator
  {
    internal static Aggregator Instance;

  }
  internal sealed class Balancer
  {
    internal static Balancer Instance;

  }
  internal sealed class Checker
  {
    internal static Checker Instance;

  }
  internal sealed class Deployer
  {
    internal static Deployer Instance;

  }
  internal sealed class Enumerator
  {
    internal static Enumerator Instance;

  }
  internal sealed class Factory
  {
    internal static Factory First;
    internal static Factory Second;

  }
  internal sealed class Generator
  {
    internal static Generator Instance;

  }
  internal sealed class Hasher
  {
    internal static Hasher Instance;

  }
  internal sealed class Importer
  {
    internal static Importer Instance;

  }
  internal sealed class Exporter
  {
    internal static Exporter Instance;

  }
  internal sealed class Launcher
  {
    internal static Launcher Instance;

  }
  internal sealed class Merger
  {
    internal static Merger Instance;

  }
  internal sealed class Negotiator
  {
    internal static Negotiator Instance;

  }
  internal sealed class Offsetter
  {
    internal static Offsetter Instance;

  }
  internal sealed class Publisher
  {
    internal static Publisher Instance;

  }
  internal sealed class Renderer
  {
    internal static Renderer Instance;

  }
  internal sealed class Serializer
  {
    internal static Serializer Instance;

  }
  internal sealed class Translator
  {
    internal static Translator Instance;

  }
  internal sealed class Uploader
  {
    internal static Uploader Instance;

  }
  internal sealed class Downloader
  {
    internal static Downloader Instance;

  }
  internal sealed class Extractor
  {
    internal static Extractor Instance;

  }
  internal sealed class Injector
  {
    internal static Injector Instance;

  }
  internal sealed class Locator
  {
    internal static Locator Instance;

  }
  internal sealed class Materializer
  {
    internal static Materializer First;
    internal static Materializer Second;

  }
  internal sealed class Navigator
  {
    internal static Navigator Instance;

  }
  internal sealed class Optimizer
  {
    internal static Optimizer Instance;

  }
  internal sealed class Profiler
  {
    internal static Profiler Instance;

  }
  internal sealed class Qualifier
  {
    internal static Qualifier Instance;

  }
  internal sealed class Recorder
  {
    internal static Recorder Instance;

  }
  internal sealed class Splitter
  {
    internal static Splitter Instance;

  }
  internal sealed class Throttler
  {
    internal static Throttler Instance;

  }
  internal sealed class Transformer
  {
    internal static Transformer Instance;

  }
  internal sealed class Unwrapper
  {
    internal static Unwrapper Instance;

  }
  internal sealed class Visitor
  {
    internal static Visitor First;
    internal static Visitor Second;
    internal static Visitor Third;
    internal static Visitor Fourth;
    internal static Visitor Fifth;

  }
  internal sealed class Wrapper
  {
    internal static Wrapper Instance;

  }
  internal sealed class Adapter
  {
    internal static Adapter Instance;

  }
  internal sealed class Bridge
  {
    internal static Bridge Instance;

  }
  internal sealed class Cache
  {
    internal static Cache Instance;

  }
  internal sealed class Digester
  {
    internal static Digester Instance;

  }
  internal sealed class Elector
  {
    internal static Elector First;
    internal static Elector Second;
    internal static Elector Third;
    internal static Elector Fourth;

  }
  internal sealed class Finder
  {
    internal static Finder Instance;

  }
  internal sealed class Grouper
  {
    internal static Grouper Instance;

  }
  internal sealed class Hydrator
  {
    internal static Hydrator Instance;

  }
  internal sealed class Iterator
  {
    internal static Iterator Instance;

  }
  internal sealed class Junction
  {
    internal static Junction Instance;

  }
  internal sealed class Lookup
  {
    internal static Lookup Instance;

  }
  internal sealed class Mutator
  {
    internal static Mutator Instance;

  }
  internal sealed class Nester
  {
    internal static Nester Instance;

  }
  internal sealed class Orderer
  {
    internal static Orderer First;
    internal static Orderer Second;

  }
  internal sealed class Pooler
  {
    internal static Pooler First;
    internal static Pooler Second;

  }
  internal sealed class Quota
  {
    internal static Quota Instance;

  }
  internal sealed class Rebuilder
  {
    internal static Rebuilder First;
    internal static Rebuilder Second;

  }
  internal sealed class Stager
  {
    internal static Stager Instance;

  }
  internal sealed class Tagger
  {
    internal static Tagger Instance;

  }
  internal sealed class Uniter
  {
    internal static Uniter Instance;

  }
  internal sealed class Verifier
  {
    internal static Verifier Instance;

  }
  internal sealed class Weigher
  {
    internal static Weigher Instance;

  }
  internal sealed class Yielder
  {
    internal static Yielder First;
    internal static Yielder Second;

  }
  internal sealed class Anchor
  {
    internal static Anchor Instance;

  }
  internal sealed class Batcher
  {
    internal static Batcher Instance;

  }
  internal sealed class Chainer
  {
    internal static Chainer Instance;

  }
  internal sealed class Deduper
  {
    internal static Deduper Instance;

  }
  internal sealed class Escalator
  {
    internal static Escalator Instance;

  }
  internal sealed class Flusher
  {
    internal static Flusher Instance;

  }
  internal sealed class Sequencer
  {
    internal static Sequencer Instance;

  }
}
